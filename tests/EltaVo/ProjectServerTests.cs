/*
 * Tests the project server client end to end over loopback: each test instance copies the server
 * data files into its own temporary folder, starts a server on a free port that serves that
 * folder, and drives MPPCentral through it. Calls go in the order the client needs: TestConnection
 * first (through Connect), then LogonToPS, and only then GetProjects, LoadMSPCentral,
 * LogonPSOnline or AddProject. xUnit builds a new instance for each test and disposes it
 * afterwards, so every test gets a fresh folder and server, and files deleted or added by one test
 * never reach another.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ValdeTra.Mpp;
using Xunit;
using Task = ValdeTra.Mpp.Task;

namespace EltaVo.Tests
{
    /// <summary>
    /// The project server client against the loopback Project Server 2007 stand-in, which serves
    /// the MS Project XML files of a folder (Office.xml; account ana/secret).
    /// </summary>
    public class ProjectServerTests : IDisposable
    {
        /// <summary>
        /// The random suffix keeps the folder apart from those of other instances and earlier runs.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "eltavo-ps-" + Guid.NewGuid().ToString("N"));
        private readonly ProjectServer.PsiServer server;

        public ProjectServerTests()
        {
            Directory.CreateDirectory(folder);
            // Tests work on copies, so deleting Office.xml or adding Budget.xml leaves the data
            // under Data("Server") untouched.
            foreach (string f in Directory.GetFiles(Data("Server")))
                File.Copy(f, Path.Combine(folder, Path.GetFileName(f)));
            // Binding to port 0 lets the system pick a free port; the listener is stopped again so
            // the server can bind that port itself.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new ProjectServer.PsiServer(folder, port);
            server.Start();
        }

        public void Dispose()
        {
            // The server is stopped first, then the folder is removed recursively along with any
            // files the test added.
            server.Stop();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Resolved beside the test assembly, so the data must be copied to the output under
        /// EltaVo/Data.
        /// </summary>
        internal static string Data(string name) => Path.Combine(Path.GetDirectoryName(typeof(ProjectServerTests).Assembly.Location), "EltaVo", "Data", name);

        private static MPPFile NewFile() => new MPPFile("server", 0, new Lang(Path.Combine(Path.GetDirectoryName(typeof(ProjectServerTests).Assembly.Location), "Languages", "English.xml")));

        private MPPCentral Connect()
        {
            // The connection result is not checked here; TestConnectionFindsAProjectServer2007
            // asserts it.
            var central = new MPPCentral();
            central.TestConnection(server.Url, true);
            return central;
        }

        [Fact]
        public void TestConnectionFindsAProjectServer2007()
        {
            var central = new MPPCentral();
            Assert.Equal(MPPCentral.PS_VALID, central.TestConnection(server.Url, true));
            Assert.Equal(MPPCentral.ServerVersion.Project2007, central.Version);
        }

        [Theory]
        [InlineData(false, "ana")]
        [InlineData(true, "OFFICE\\ana")]
        public void LogonTakesOnlyTheRightPassword(bool windows, string user)
        {
            MPPCentral central = Connect();
            // The wrong password is tried first on the same client to show that a failed logon
            // leaves Authenticated false and does not block a later right one.
            Assert.False(central.LogonToPS(server.Url, windows, user, "wrong", out string error));
            Assert.False(central.Authenticated);
            Assert.True(central.LogonToPS(server.Url, windows, user, "secret", out error));
            Assert.True(central.Authenticated);
            Assert.Equal("Office", ((MPPCentral.Project)central.GetProjects().Values.Single()).Name);
        }

        [Fact]
        public void LoadsAListedProjectIntoAFile()
        {
            MPPCentral central = Connect();
            Assert.True(central.LogonToPS(server.Url, false, "ana", "secret", out string error));
            var project = (MPPCentral.Project)central.GetProjects().Values.Single();
            MPPFile file = NewFile();
            central.LoadMSPCentral(file, project.ID);

            // Tasks are read in file order: the summary task "Office" first, then its three
            // subtasks.
            Task[] tasks = file.AllTasks.Cast<Task>().ToArray();
            Assert.Equal(new[] { "Office", "Pack", "Move", "Done" }, tasks.Select(t => t.Name));
            Task move = tasks[2];
            Assert.Equal(3m, move.Duration.Duration);
            Assert.Equal(TimeUnitsEnum.Days, move.Duration.Type);
            Assert.Equal("Pack", move.Predecessors.Single().RelTask.Name);
            Assert.True(tasks[3].Milestone.Bool);
            Assert.Equal("Van", move.ResourceNames.ToString());
            ResourceAssignment pack = file.GetAllAssignments().Single(a => a.Task.Name == "Pack");
            Assert.Equal("Ana", pack.Resource.Name);
            Assert.Equal(100m, pack.Units.Percent);
            Assert.Equal("16 h", pack.Work.ToString());
            Assert.Equal("Standard", pack.Resource.BaseCalendar);
            Assert.Same(pack.Resource.ResourceCalendar, pack.Calendar);
            // The milestone's assignment carries a peak of half a unit, unlike Pack's 100%.
            Assert.Equal(0.5m, file.GetAllAssignments().Single(a => a.Task == tasks[3]).AssignmentPeakUnits);
            Assert.Equal(new DateTime(2024, 3, 4, 8, 0, 0), file.ProjectHeader.StartDate);
        }

        [Fact]
        public void LoadingAProjectTheServerNoLongerHasFails()
        {
            MPPCentral central = Connect();
            Assert.True(central.LogonToPS(server.Url, false, "ana", "secret", out string error));
            var project = (MPPCentral.Project)central.GetProjects().Values.Single();
            // The project is removed after it was listed, so the client still holds its ID but the
            // server no longer has the file.
            File.Delete(Path.Combine(folder, "Office.xml"));
            var e = Assert.ThrowsAny<Exception>(() => central.LoadMSPCentral(NewFile(), project.ID));
            Assert.Contains("ProjectNotFound", e.Message);
        }

        [Fact]
        public void AddsAProjectAndLoadsThroughTheOnlineClient()
        {
            MPPCentral central = Connect();
            Assert.True(central.LogonToPS(server.Url, true, "OFFICE\\ana", "secret", out string error));
            // The online client is used only after the PSI logon has succeeded.
            Assert.True(central.LogonPSOnline());
            central.AddProject("Budget");
            Assert.True(File.Exists(Path.Combine(folder, "Budget.xml")));
            // Names are sorted because the test does not rely on the order in which the server
            // lists projects.
            Assert.Equal(new[] { "Budget", "Office" }, central.GetProjects().Values.Cast<MPPCentral.Project>().Select(p => p.Name).OrderBy(n => n));

            MPPFile file = NewFile();
            // With two projects listed, Office is picked by name instead of with Single.
            central.LoadMSPCentral(file, central.GetProjects().Values.Cast<MPPCentral.Project>().Single(p => p.Name == "Office").ID);
            Assert.Equal(new[] { "Office", "Pack", "Move", "Done" }, file.AllTasks.Cast<Task>().Select(t => t.Name));
            Assert.Equal("Van", file.GetAllAssignments().Single(a => a.Task.Name == "Move").Resource.Name);
        }
    }
}
