/*
 * Runs real-time collaboration end to end: a plan is opened from the Drive365 folder of temporary
 * cloud storage through the backstage, Task Update starts a session against a HubServer on
 * loopback, and a second SignalR HubConnection to the hub mppHub acts as another user.
 * SetServerUrl points the program's configuration at that server, or at a port nothing listens on,
 * and Dispose clears it together with the storage folder. Until keeps processing window messages
 * while it polls, so the main window can take in the session's changes during the wait. Copy reads
 * the server's copy of the task names, so an edit can be checked on both sides.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CollaborationHub;
using CollaborationService.Shared.Models;
using CollaborationService.Shared.Utils;
using DevComponents.DotNetBar;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using PrinoZa;
using TalvaDor;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Controls.Collaborative;
using Velvario.GalraLix.Screens.Collaborative_Gantt_Chart;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.Sources.Forms;
using Velvario.GalraLix.src.Forms;
using Xunit;
using JoinMppResult = Velvario.CollaborationService.Shared.Models.JoinMppResult;

namespace Velvario.GalraLix.Tests
{
    /// <summary>
    /// Real-time collaboration on a project of the Drive365 stand-in's folder, through the
    /// collaboration server stand-in on loopback, whose address the app setting gives.
    /// </summary>
    public class CollaborationJobTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance, so sessions never share a plan.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "collab-" + Guid.NewGuid().ToString("N"));

        public CollaborationJobTests()
        {
            // Before each test the Drive365 folder holds a two-task plan, Design then Build.
            CloudStorageConsumer.StorageFolder = folder;
            Directory.CreateDirectory(Path.Combine(folder, "Drive365"));
            File.WriteAllText(Path.Combine(folder, "Drive365", "plan.xml"), @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Design</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
  </Tasks>
</Project>");
        }

        public void Dispose()
        {
            // The setting is removed so no later test connects to this test's server.
            SetServerUrl(null);
            CloudStorageConsumer.StorageFolder = null;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The program's setting of a server address (CollaborationServerUrl unless another is
        /// named), as the exe's config gives it. Mono's own configuration system builds the app
        /// settings again from the loaded configuration at each read, so it is set there; once
        /// System.Web has put in its own, the settings read are kept, and set in place.
        /// </summary>
        internal static void SetServerUrl(string url, string setting = "CollaborationServerUrl")
        {
            // ConfigurationManager keeps its configuration system in the private static field
            // configSystem; reflection is the only way to reach it.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Null when the configuration system has no Configuration property, which selects the
            // in-place branch below.
            PropertyInfo loaded = system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance);
            if (loaded != null)
            {
                var settings = ((Configuration)loaded.GetValue(system)).AppSettings.Settings;
                // Remove then Add replaces any earlier value; with a null url the setting is only
                // removed.
                settings.Remove(setting);
                if (url != null)
                {
                    settings.Add(setting, url);
                }
            }
            else
            {
                var settings = ConfigurationManager.AppSettings;
                // The AppSettings collection is read-only, so IsReadOnly on its
                // NameObjectCollectionBase is cleared to allow Set.
                typeof(System.Collections.Specialized.NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(settings, false);
                // With a null url this stores a null value under the key.
                settings.Set(setting, url);
            }
        }

        private static void Until(Func<bool> done)
        {
            // Gives up after 20 seconds, polling every 20 ms.
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 20000)
            {
                // The test runs on the UI thread, so without DoEvents no window message, and so no
                // grid or dialog update, would run during the wait.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Checked once more so a timeout fails the test instead of passing silently.
            Assert.True(done());
        }

        /// <summary>
        /// Clicks a button of the Share tab, as a user can only when it is enabled.
        /// </summary>
        private static void Press(MainSolo main, string name)
        {
            // Single throws when no ribbon bar item, or more than one, has the name.
            BaseItem button = Ui.All(main).OfType<RibbonBar>().SelectMany(bar => bar.Items.Cast<BaseItem>()).Single(item => item.Name == name);
            // Asserted first, since a user could not click a disabled button and RaiseClick alone
            // would not show that.
            Assert.True(button.Enabled);
            button.RaiseClick();
            // Lets the window messages the click's handler left behind run before the test goes
            // on.
            Application.DoEvents();
        }

        /// <summary>
        /// Opens plan.xml from Drive 365 through the backstage, then starts the task update.
        /// </summary>
        private static CollaborativeGanttChart StartSession(MainSolo main)
        {
            // Queued before the Drive365 open click; it picks plan.xml and opens it.
            Ui.WhenShown<CloudFilePicker>(picker =>
            {
                Ui.Click(Ui.Find<PictureBox>(picker, box => (box.Tag as CloudItem)?.Name == "plan.xml"));
                Ui.Click(Ui.Find<Button>(picker, b => b.Name == "_cmdOpen"));
            });
            Ui.Click(Ui.Find<ButtonX>(main, b => b.Name == "buttonXOpenDrive365"));
            // Task Update starts the session on the opened plan.
            Press(main, "buttonItemTaskUpdate");
            Assert.True(main.InCollaboration);
            // The session replaces the active view; IsType returns it already cast.
            return Assert.IsType<CollaborativeGanttChart>(main.activeView);
        }

        /// <summary>
        /// Rows not tagged with a Task give null names, which the sequence comparisons count too.
        /// </summary>
        private static string[] Names(GridControl grid) => grid.TRows.Select(row => (row.Tag as Task)?.Name).ToArray();

        /// <summary>
        /// The server returns the project as a compressed JSON string; each task's field 14 is its
        /// name, the same field the grid's name column and SetField use below.
        /// </summary>
        private static string[] Copy(IHubProxy client) =>
            JsonConvert.DeserializeObject<ProjectModel>(StringCompressor.DecompressString(client.Invoke<string>("GetProjectModelCompressed").Result))
                .Tasks.Select(task => task.Fields[14]).ToArray();

        [Fact]
        public void AnEditInTheGridReachesTheOtherClientAndTheirsShowsInTheGrid()
        {
            // The server works on the Drive365 folder, so its saves land in the plan file checked
            // below.
            using (var server = new HubServer(Path.Combine(folder, "Drive365")))
            using (var other = new HubConnection(server.Url))
            {
                server.Start();
                // Set before ProgramHost.Run so the session reads this server's address when it
                // starts.
                SetServerUrl(server.Url);
                IHubProxy client = other.CreateHubProxy("mppHub");
                ProgramHost.Run(main =>
                {
                    GridControl grid = StartSession(main).gridControl;
                    // The other client connects only once the session exists.
                    other.Start().Wait();
                    // Joins the same item path, /plan.xml, as user Other; a positive UserId means
                    // the join was accepted.
                    Assert.True(client.Invoke<JoinMppResult>("JoinMpp", "/plan.xml", "Other", false, null).Result.UserId > 0);
                    var online = Ui.Find<CollaborativeInfoControl>(main);
                    // Two entries: this window's user and Other.
                    Until(() => online.NameAndColors.Count == 2);

                    // Field type 14 is the name column of the Design row.
                    TCell cell = grid.TRows.Single(row => (row.Tag as Task)?.Name == "Design").Cells.First(c => c.FieldType == 14);
                    // Clears any selection so only this cell is edited.
                    grid.SelectAll(false);
                    grid.FocusedCell = cell;
                    grid.SelectCell(cell, true);
                    Ui.Key(grid, Keys.F2);
                    // The editor is the grid's first child control once F2 has opened it.
                    Control editor = grid.Controls[0];
                    editor.Text = "Design review";
                    // Leave is raised by hand before Enter, so the edited text is taken before
                    // Enter commits it.
                    Ui.Leave(editor);
                    Ui.Key(editor, Keys.Enter);
                    // Waits until the server's copy shows the edit with Build unchanged.
                    Until(() => Copy(client).SequenceEqual(new[] { "Design review", "Build" }));

                    // The other user renames task 2 through the same field 14.
                    client.Invoke("SetField", 2, 14, "Build and test", null, null).Wait();
                    // The rename reaches this grid while Until pumps messages.
                    Until(() => Names(grid).SequenceEqual(new[] { "Design review", "Build and test" }));
                    // The server has written the change into the plan file.
                    Assert.Contains("Build and test", File.ReadAllText(Path.Combine(folder, "Drive365", "plan.xml")));

                    // A second press ends the session and closes the plan, leaving Project1.
                    Press(main, "buttonItemTaskUpdate");
                    Assert.False(main.InCollaboration);
                    Assert.Equal("Project1", main.mFile.FileName);
                });
            }
        }

        [Fact]
        public void ShareSavesTheProjectToDrive365AndAsksWhatToShare()
        {
            // A local copy outside Drive365, so sharing has to save it there first.
            string plan = Path.Combine(folder, "local.xml");
            File.Copy(Path.Combine(folder, "Drive365", "plan.xml"), plan);
            ProgramHost.Run(main =>
            {
                Ui.WhenShown<CloudFilePicker>(picker =>
                {
                    picker.TextBoxFileName.Text = "shared.xml";
                    Ui.Click(Ui.Find<Button>(picker, b => b.Name == "_cmdSave"));
                });
                // Closing the chooser without a choice leaves the project unshared.
                Ui.WhenShown<ShareTypeChooser>(chooser => chooser.Close());
                // Share Link saves through the picker answered above, then asks what to share.
                Press(main, "buttonItemShareLink");
                Assert.True(File.Exists(Path.Combine(folder, "Drive365", "shared.xml")));
                Assert.True(main.FileIsOnDrive365());
                Assert.False(main.UserSharedProject);

                // This time the project group box is clicked; no picker callback is queued for
                // this press, as the plan is already on Drive365.
                Ui.WhenShown<ShareTypeChooser>(chooser => Ui.Click(Ui.Find<GroupBox>(chooser, box => box.Name == "gbShareProject")));
                Press(main, "buttonItemShareLink");
                Assert.True(main.UserSharedProject);
            }, plan);
        }

        [Fact]
        public void WithoutAServerTheSessionSaysItCannotConnect()
        {
            // A free port: nothing answers there.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port; stopping the listener right after leaves
            // nothing answering there.
            probe.Start();
            SetServerUrl("http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/collaborationservice");
            probe.Stop();
            ProgramHost.Run(main =>
            {
                // The session still counts as started before the connection fails.
                StartSession(main);
                Form dialog = null;
                // The assignment inside the lambda keeps the found dialog for the checks below;
                // the wait ends when its label shows the localized unknown-error text.
                Until(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "CollaborationInfoDialog" && f.Visible)) != null
                    && Ui.Find<Label>(dialog).Text == Global.lang.ValueForKey("kCollaborate_CantConnectToServerUnknownError"));
                // The dialog offers its connect button.
                Assert.True(Ui.Find<HButton>(dialog, b => b.Name == "connectButton").Visible);

                // Cancel ends the session and hides the dialog.
                Ui.Click(Ui.Find<HButton>(dialog, b => b.Name == "cancelButton"));
                Assert.False(main.InCollaboration);
                Assert.False(dialog.Visible);
            });
        }
    }
}
