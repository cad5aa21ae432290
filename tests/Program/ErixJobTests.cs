/*
 * Tests the program's Erix assistant and AI status report by feeding them the messages their web
 * pages would send. The WebView2 browser cannot run here, so page messages are built with a
 * RealProxy that stands in for the runtime's raw COM event data and are passed to ErixHelper's
 * private message handler. The create-with-Erix dialog is played by posting JSON messages to its
 * private handler once it is shown. The status report runs against a local report server and a
 * StandInPage whose replies the tests wait for.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TalvaDor;
using TalvaDorTests;
using TestHost;
using UPSClient_PCL.src.Models.Onboarding;
using ValdeTra.Mpp;
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.AiStatusReport;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.Forms.Onboarding;
using Velvario.Views.AiStatusReport;
using Velvario.Views.AiStatusReport.Models;
using Xunit;

namespace Velvario.GalraLix.Tests
{
    public class ErixJobTests
    {
        /// <summary>
        /// Covers instance and static non-public members, so the same flags work for ErixHelper's
        /// static handler and for WebView2's instance fields.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Writes a three-task plan to the temp folder: Plan (two days), Build linked after Plan
        /// (three days), and a Ship milestone. There are no resources.
        /// </summary>
        private static string WritePlan(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>Small plan</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Plan</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>1</PredecessorUID><Type>1</Type></PredecessorLink></Task>
    <Task><UID>3</UID><ID>3</ID><Name>Ship</Name><OutlineLevel>1</OutlineLevel><Milestone>1</Milestone></Task>
  </Tasks>
</Project>");
            return path;
        }

        /// <summary>
        /// Leaves out the task with unique ID 0, so only the plan's own tasks are compared.
        /// </summary>
        private static string[] TaskNames(MainSolo main) =>
            main.mFile.AllTasks.Cast<Task>().Where(task => task.UniqueID != 0).Select(task => task.Name).ToArray();

        /// <summary>
        /// A message of the Erix page as the panel's WebView2 hands it on: its raw event data (a COM
        /// interface the runtime would give) answered by a proxy.
        /// </summary>
        private sealed class ErixPageMessage : RealProxy
        {
            /// <summary>
            /// The message serialized once to JSON, returned for every member except the string
            /// getter and the source.
            /// </summary>
            private readonly string _json;

            /// <summary>
            /// Proxies the raw event-data interface, found by name in the WebView2 Core assembly,
            /// so the event args can wrap it like a real runtime object.
            /// </summary>
            public ErixPageMessage(object message)
                : base(typeof(CoreWebView2WebMessageReceivedEventArgs).Assembly.GetType("Microsoft.Web.WebView2.Core.Raw.ICoreWebView2WebMessageReceivedEventArgs"))
            {
                _json = JsonConvert.SerializeObject(message);
            }

            /// <summary>
            /// Answers every interface call on the proxy. Asking for the message as a string fails
            /// with an ArgumentException, the source getter returns the chat page URL, and any
            /// other member returns the JSON.
            /// </summary>
            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                if (call.MethodName == "TryGetWebMessageAsString")
                {
                    return new ReturnMessage(new ArgumentException("The message is not a string."), call);
                }
                return new ReturnMessage(call.MethodName == "get_Source" ? ErixHelper.ErixAIAppChatUrl : _json, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>The page calls one of the program's tools, as the panel's message event raises it.</summary>
        private static void CallErixTool(string toolName, string query = null)
        {
            // Builds the event args through their non-public constructor around the proxy. The
            // message carries the call-tool action, callback ID "1", the tool name, and tool
            // arguments holding the query and an empty Variables object.
            var args = (CoreWebView2WebMessageReceivedEventArgs)Activator.CreateInstance(typeof(CoreWebView2WebMessageReceivedEventArgs), Private | BindingFlags.Public, null,
                new object[] { new ErixPageMessage(new { action = ErixHelper.Erix3CallToolActioName, callbackId = "1", toolName, toolArgs = new { query, variables = new { Variables = new { } } } }).GetTransparentProxy() }, null);
            // Invokes the static private handler with the app's Erix WebView2 as sender, as the
            // panel's message event would.
            typeof(ErixHelper).GetMethod("OnWebMessageReceived", Private).Invoke(null, new object[] { Global.app.ErixWebView2, args });
            Application.DoEvents();
        }

        /// <summary>
        /// WebView2's browser can't start here: the panel's is given as started (an environment and
        /// a finished start, where WebView2 keeps them), so each press shows the panel.
        /// </summary>
        [Fact]
        public void ChatWithErixOnTheQuickAccessBarAndTheHelpTabOpensTheErixPanel()
        {
            ProgramHost.Run(main =>
            {
                // An uninitialized environment object is enough for the panel to treat WebView2 as
                // started. It is stored in ErixHelper's static property, which the finally block
                // clears for later tests.
                var environment = (CoreWebView2Environment)FormatterServices.GetUninitializedObject(typeof(CoreWebView2Environment));
                typeof(ErixHelper).GetProperty("_environment", Private).SetValue(null, environment);
                try
                {
                    // Marks the environment as explicitly given and the start task as already
                    // finished, so showing the panel doesn't try to start the browser.
                    typeof(WebView2).GetField("<Environment>k__BackingField", Private).SetValue(main.ErixWebView2, environment);
                    typeof(WebView2).GetField("_isExplicitEnvironment", Private).SetValue(main.ErixWebView2, true);
                    typeof(WebView2).GetField("_initTask", Private).SetValue(main.ErixWebView2, System.Threading.Tasks.Task.FromResult(0));

                    // The panel is closed again before it paints: WebView2 paints through user32.
                    Ui.Find<RibbonControl>(main).QuickToolbarItems.Cast<BaseItem>().Single(item => item.Name == "chatErixButton").RaiseClick();
                    Assert.True(main.ErixIsOpen);
                    main.HideErixView();
                    // The Help tab's Erix item must open the panel too.
                    MainWindowSteps.Item(main, "buttonItemErix").RaiseClick();
                    Assert.True(main.ErixIsOpen);
                    main.HideErixView();
                }
                finally
                {
                    typeof(ErixHelper).GetProperty("_environment", Private).SetValue(null, null);
                }
            });
        }

        /// <summary>
        /// The queries go through the tool call, so each one changes the open plan as it is run.
        /// </summary>
        [Fact]
        public void TheErixPanelsToolCallsRunMutationsOnTheOpenPlan()
        {
            ProgramHost.Run(main =>
            {
                // Renames Build and sets five days. Build starts Wednesday after Plan's two days,
                // so five working days end the next Tuesday at 17:00, which is what the finish
                // assert checks.
                CallErixTool("executeGraphMutation", @"mutation { updateTask(updateMutationModel: { taskUniqueId: 2, name: ""Build v2"", duration: ""P5D"" }) { name } }");
                CallErixTool("executeGraphMutation", @"mutation { addTaskAtTheEndOfThePlan(input: { name: ""Deploy"" }) { id } }");
                // No task has unique ID 99, so the move leaves the order unchanged.
                CallErixTool("executeGraphMutation", @"mutation { moveTask(model: { taskUniqueId: 99, afterTaskUniqueId: 1 }) { id } }");
                // This mutation is sent through the query tool, and the project title is expected
                // to stay "Small plan".
                CallErixTool("executeGraphQuery", @"mutation { setProjectName(projectName: ""Renamed"") }");

                Assert.Equal(new[] { "Plan", "Build v2", "Ship", "Deploy" }, TaskNames(main));
                Assert.Equal(new DateTime(2026, 12, 15, 17, 0, 0), main.mFile.AllTasks.Cast<Task>().Single(task => task.Name == "Build v2").Finish.Date);
                Assert.Equal("Small plan", main.mFile.ProjectHeader.ProjectTab);
            }, WritePlan("erix-panel.xml"));
        }

        [Fact]
        public void ABlankProjectFromThePanelOpensAfterFileClose()
        {
            ProgramHost.Run(main =>
            {
                // Closing from the backstage tab leaves the program with no open file.
                Ui.Find<SuperTabControl>(main, tabs => tabs.Name == "superTabBackstage").Tabs.OfType<SuperTabItem>().Single(tab => tab.Name == "superTabItemClose").RaiseClick();
                Assert.Null(main.mFile);
                CallErixTool(ErixHelper.Erix_ToolName_CreateBlankProject);
                Assert.NotNull(main.mFile);
                // The blank project has no tasks besides the one with unique ID 0.
                Assert.Empty(TaskNames(main));
            }, WritePlan("erix-blank.xml"));
        }

        /// <summary>The create-with-Erix page posts a message to its dialog.</summary>
        private static void PostToCreatePage(ObCreateWithErixWebDialog dialog, object message)
        {
            // Calls the dialog's private handler with a window message whose data is the
            // serialized object, as the page would post it.
            typeof(ObCreateWithErixWebDialog).GetMethod("OnWindowMessageReceived", Private)
                .Invoke(dialog, new object[] { new WebViewWindowMessageReceivedEventArgs("https://api.assistant-service.example/", JsonConvert.SerializeObject(message)) });
        }

        /// <summary>
        /// The dialog's page can't load here: its failed start closes the dialog while it loads,
        /// which asks whether to leave unfinished; the test stays (No) and, once the dialog is
        /// shown, plays the page.
        /// </summary>
        private static void WhenCreatePageShown(Action<ObCreateWithErixWebDialog> page)
        {
            // The leave question opens while the dialog loads. Its handler finds the single create
            // dialog, and hooks Shown before clicking No so the hook is in place when the dialog
            // appears.
            Ui.WhenShown<HMessageBox>(box =>
            {
                var dialog = Application.OpenForms.OfType<ObCreateWithErixWebDialog>().Single();
                // BeginInvoke runs the page after the Shown event has finished, so messages arrive
                // at a fully shown dialog.
                dialog.Shown += (sender, e) => dialog.BeginInvoke(new Action(() => page(dialog)));
                Ui.Click(Ui.Find<HButton>(box, button => button.Visible && button.DialogResult == DialogResult.No));
            });
        }

        /// <summary>
        /// Posts the start of generation and then a completed, successful result carrying the given
        /// project.
        /// </summary>
        private static void PageGenerates(ObCreateWithErixWebDialog dialog, ErixProjectModel project)
        {
            PostToCreatePage(dialog, new { source = "erix-cp-ui", type = "generation_started" });
            PostToCreatePage(dialog, new { source = "erix-cp-ui", type = "generation_completed", payload = new { result = new CreateProjectWithErixResultModel { Completed = true, Success = true, Project = project } } });
        }

        /// <summary>Like Ui.WhenShown, for the window MessageBox.Show opens.</summary>
        internal static void WhenMessageBoxShown(Action<Form> act)
        {
            // Checks every 50 ms for the last visible form whose type name is MessageBoxForm. The
            // timer is disposed before the action runs, so the action runs only once. If no such
            // form appears, the timer keeps checking.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible && form.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Dispose();
                    act(box);
                }
            };
            timer.Start();
        }

        [Fact]
        public void AProjectCreatedWithErixFromThePanelBecomesTheOpenProject()
        {
            ProgramHost.Run(main =>
            {
                // The first generated project has a title and start but no tasks. It brings up an
                // error box and leaves the open plan as it was.
                bool errorShown = false;
                WhenCreatePageShown(dialog =>
                {
                    WhenMessageBoxShown(box => { errorShown = true; box.Close(); });
                    PageGenerates(dialog, new ErixProjectModel { Title = "Empty", StartDate = new DateTime(2027, 1, 4) });
                });
                CallErixTool(ErixHelper.Erix_ToolName_CreateWithErix);
                Assert.True(errorShown);
                Assert.Equal(new[] { "Plan", "Build", "Ship" }, TaskNames(main));

                // Foundation's 16 and Walls' 24 become two and three working days. Shed is the
                // parent of both, and Done is a milestone after Walls.
                WhenCreatePageShown(dialog => PageGenerates(dialog, new ErixProjectModel
                {
                    Title = "Garden shed",
                    StartDate = new DateTime(2027, 1, 4),
                    Tasks =
                    {
                        new ErixTaskModel { Id = 1, Name = "Shed" },
                        new ErixTaskModel { Id = 2, ParentTaskId = 1, Name = "Foundation", Duration = 16 },
                        new ErixTaskModel { Id = 3, ParentTaskId = 1, Name = "Walls", Duration = 24, Predecessors = { 2 } },
                        new ErixTaskModel { Id = 4, Name = "Done", IsMilestone = true, Predecessors = { 3 } },
                    }
                }));
                // The generated project replaces the open one, and the grid rows follow its task
                // order.
                CallErixTool(ErixHelper.Erix_ToolName_CreateWithErix);
                Assert.Equal("Garden shed", main.mFile.ProjectHeader.ProjectTab);
                Assert.Equal(new[] { "Shed", "Foundation", "Walls", "Done" }, TaskNames(main));
                Assert.Equal(new[] { "Shed", "Foundation", "Walls", "Done" },
                    ((GridScreen)main.activeView).gridControl.TRows.Select(row => ((Task)row.Tag).Name).ToArray());
                // Foundation fills the project's first Monday and Tuesday, so Walls, which follows
                // it, starts Wednesday at 8:00.
                Assert.Equal(new DateTime(2027, 1, 6, 8, 0, 0), main.mFile.AllTasks.Cast<Task>().Single(task => task.Name == "Walls").Start.Date);
            }, WritePlan("erix-create.xml"));
        }

        /// <summary>
        /// Generation finishes while the close question is open, and choosing to wait must still
        /// take the project and close the dialog.
        /// </summary>
        [Fact]
        public void AProjectFinishedWhileTheCloseQuestionIsOpenIsTakenWhenTheUserWaits()
        {
            ProgramHost.Run(main =>
            {
                bool stayedOpen = false;
                WhenCreatePageShown(dialog =>
                {
                    // Generation is marked as started before the close, so closing asks whether to
                    // wait.
                    PostToCreatePage(dialog, new { source = "erix-cp-ui", type = "generation_started" });
                    Application.DoEvents();
                    // While the close question is open, the finished result is posted and
                    // processed, then Wait is pressed.
                    Ui.WhenShown<CustomMessageBoxWithTwoButtons>(prompt =>
                    {
                        PostToCreatePage(dialog, new { source = "erix-cp-ui", type = "generation_completed", payload = new { result = new CreateProjectWithErixResultModel
                        {
                            Completed = true, Success = true,
                            Project = new ErixProjectModel { Title = "Garden shed", StartDate = new DateTime(2027, 1, 4), Tasks = { new ErixTaskModel { Id = 1, Name = "Walls", Duration = 24 } } }
                        } } });
                        Application.DoEvents();
                        Ui.Click(Ui.Find<HButton>(prompt, button => button.Name == "secondButton")); // Wait
                    });
                    // Opens the close question, which the handler above answers.
                    dialog.Close();
                    // A dialog still open a moment later is closed, so a lost outcome fails the test rather than hanging it.
                    var timer = new System.Windows.Forms.Timer { Interval = 500 };
                    // Records whether the dialog was still open after half a second, then closes
                    // it if so.
                    timer.Tick += (sender, e) =>
                    {
                        timer.Dispose();
                        stayedOpen = !dialog.IsDisposed;
                        if (stayedOpen)
                        {
                            dialog.Close();
                        }
                    };
                    timer.Start();
                });
                CallErixTool(ErixHelper.Erix_ToolName_CreateWithErix);
                // The plan now holds only the generated Walls task, so the project that finished
                // during the question was opened.
                Assert.Equal(new[] { "Walls" }, TaskNames(main));
                Assert.False(stayedOpen);
            }, WritePlan("erix-wait.xml"));
        }

        /// <summary>The page asks the program and waits for its reply.</summary>
        private static JObject Ask(StandInPage page, string name, params object[] args)
        {
            // Counts the replies before sending, then pumps messages in 10 ms steps until a new
            // reply arrives or 20 seconds pass, and returns the latest reply.
            int replies = page.Replies.Count;
            page.Send(name, args);
            for (var wait = Stopwatch.StartNew(); page.Replies.Count == replies && wait.Elapsed < TimeSpan.FromSeconds(20);)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return page.Replies.Last();
        }

        /// <summary>Types a report name into the name dialog when it opens and saves it.</summary>
        private static void WhenAskedForTheReportName(string name)
        {
            // Fills the name dialog's text box and presses Save, as the save request shows the
            // dialog.
            Ui.WhenShown<HInputDialog>(dialog =>
            {
                Ui.Find<HTextBox>(dialog).Text = name;
                Ui.Click(Ui.Find<HButton>(dialog, button => button.Name == "btnSave"));
            });
        }

        [Fact]
        public void TheAiStatusReportSendsTheOpenProjectAndKeepsTheSavedReportWithIt()
        {
            // Starts a local report server and points the AiStatusReportServiceUrl setting at it.
            // The finally block clears the setting again.
            using (var service = new AiStatusReportService.ReportServer())
            {
                service.Start();
                CollaborationJobTests.SetServerUrl(service.Url, "AiStatusReportServiceUrl");
                try
                {
                    ProgramHost.Run(main =>
                    {
                        const string button = "m_AiStatusReportButton";
                        // Finds the ribbon bar that holds the report button and clicks that item.
                        Ui.Find<RibbonBar>(main, bar => bar.Items.Cast<BaseItem>().Any(item => item.Name == button))
                            .Items.Cast<BaseItem>().Single(item => item.Name == button).RaiseClick();
                        var screen = Assert.IsType<AiStatusReportScreen>(main.activeView);
                        var page = new StandInPage();
                        // Swaps the screen's controller for one built on a StandInPage, so the
                        // test sends the page's requests and reads its replies.
                        typeof(AiStatusReportScreen).GetField("_controller", Private).SetValue(screen, new AiStatusReportViewController(screen, page, false));
                        var request = new AiReportRequest { Sections = { "Progress" }, Period = "LastWeek", Length = "Short" };

                        string report = (string)Ask(page, "GenerateReport", request)["Result"];
                        Assert.StartsWith("# Status report: Small plan", report);
                        Assert.Contains("Period: LastWeek", report);
                        // Build's row shows its Wednesday-to-Friday dates and 0% complete.
                        Assert.Contains("| Build | 2026-12-09 | 2026-12-11 | 0% |", report);
                        Assert.EndsWith("0 of 3 tasks done.", report);

                        WhenAskedForTheReportName("Weekly");
                        // Saving keeps the report in the open file's history with its name,
                        // content and period, and marks the file as changed.
                        string id = (string)Ask(page, "SaveReport", report, request)["Result"]["Id"];
                        SavedAiStatusReport saved = main.mFile.AiStatusReportHistory.GetReports().Single();
                        Assert.Equal(new[] { id, "Weekly", report, "LastWeek" }, new[] { saved.Id, saved.Title, saved.Content, saved.Period });
                        Assert.True(main.changesWereMade);
                        Assert.Equal("Weekly", (string)Ask(page, "GetSavedReports")["Result"][0]["Title"]);

                        string refused = null;
                        // A name that differs only in case counts as a duplicate: the save returns
                        // null, shows the duplicate-name message, and the history keeps one
                        // report.
                        WhenAskedForTheReportName("weekly");
                        Ui.WhenShown<HMessageBox>(box =>
                        {
                            refused = Ui.Find<Label>(box).Text;
                            Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                        });
                        Assert.Equal(JTokenType.Null, Ask(page, "SaveReport", "## Later", request)["Result"].Type);
                        Assert.Equal(screen.GetTranslationByKey("kAI_Status_Report_SaveReportDuplicateName"), refused);
                        Assert.Single(main.mFile.AiStatusReportHistory.GetReports());

                        // Deleting by the saved ID empties the history.
                        Ask(page, "DeleteReport", id);
                        Assert.Empty(main.mFile.AiStatusReportHistory.GetReports());
                    }, WritePlan("ai-report.xml"));
                }
                finally
                {
                    CollaborationJobTests.SetServerUrl(null, "AiStatusReportServiceUrl");
                }
            }
        }
    }
}
