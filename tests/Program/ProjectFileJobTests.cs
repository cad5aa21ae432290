/*
 * Runs the program through its file jobs on plans written into the test folder, then checks the
 * window title, grid rows, recent lists and files on disk. Plan is a format string whose {0} takes
 * the title. The helpers read non-public fields by reflection, click named buttons, and answer
 * modal dialogs. File dialogs are answered by a polling timer; message boxes and the
 * save-this-project dialog are answered by handlers armed before the click that shows them.
 * Several helpers are internal static, so other test classes can share them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TalvaDor;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.src.Forms.SaveThisProject;
using Xunit;

namespace Velvario.GalraLix.Tests
{
    /// <summary>
    /// The project file jobs: new, open, save, recent files and folders, close, open from URL.
    /// Each test keeps the program's settings (the recent lists) in its own folder, emptied at
    /// the start; the folder stays, as Mono's file dialog opens on the last folder it used and
    /// stops at a message when that folder is gone.
    /// </summary>
    public class ProjectFileJobTests : IDisposable
    {
        /// <summary>
        /// Two tasks, the second linked to the first, and no resources; the text has no other
        /// braces, so string.Format fills only the title.
        /// </summary>
        internal const string Plan = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>{0}</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Plan</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>1</PredecessorUID><Type>1</Type></PredecessorLink></Task>
  </Tasks>
</Project>";

        /// <summary>
        /// The fixed name means every test in the class uses the same folder, and the constructor
        /// rebuilds it each time.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "project-file-jobs");
        /// <summary>
        /// Read before the constructor overwrites the variable, so Dispose can restore it;
        /// restoring null removes it.
        /// </summary>
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public ProjectFileJobTests()
        {
            if (Directory.Exists(folder))
            {
                // Deletes recursively, so earlier plans and settings do not carry over.
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
            // The settings sit inside the folder, so deleting the folder also clears the recent
            // lists.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "settings"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
        }

        private string WritePlan(string name, string title)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, string.Format(Plan, title));
            return path;
        }

        /// <summary>
        /// Each grid row's Tag must be a Task, or the cast throws.
        /// </summary>
        internal static string[] RowNames(MainSolo main) =>
            ((GridScreen)main.activeView).gridControl.TRows.Select(row => ((Task)row.Tag).Name).ToArray();

        /// <summary>
        /// GetField does not return private fields declared by base classes, so the loop walks up
        /// the hierarchy until a type declares the name; if none does, type becomes null and the
        /// loop throws.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        internal static void Click(MainSolo main, string buttonName) => Ui.Click(Field<ButtonX>(main, buttonName));

        /// <summary>
        /// Answers the next file dialog (open or save) with the path.
        /// </summary>
        internal static void WhenFileDialogShown(string path)
        {
            // Unlike the label-based answerer, this one reaches the FileDialog through the form's
            // owner field and uses its named combo box and button, so it does not depend on button
            // text.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null)
                {
                    return;
                }
                timer.Dispose();
                var dialog = Field<FileDialog>(form, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with its first button; the text goes to the action.
        /// </summary>
        private static void WhenMessageShown(Action<string> text) => Ui.WhenShown<HMessageBox>(box =>
        {
            text(Ui.Find<Label>(box).Text);
            Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
        });

        /// <summary>
        /// The before action runs first (for example, to type a project name); then the button
        /// whose text is the localized value of buttonKey is clicked.
        /// </summary>
        private static void WhenSaveThisProjectShown(string buttonKey, Action<SaveThisProjectDialog> before = null) => Ui.WhenShown<SaveThisProjectDialog>(dialog =>
        {
            before?.Invoke(dialog);
            Ui.Click(Ui.Find<HButton>(dialog, b => b.Text == Global.lang.ValueForKey(buttonKey)));
        });

        [Fact]
        public void NewBlankProjectFromTheBackstageHomeTakesTheTemplateOnceTheChangesAreAnswered()
        {
            ProgramHost.Run(main =>
            {
                // Setting the flag makes New ask about saving. Cancel keeps first.xml; Don't Save
                // replaces it with the blank template, called Project1, and clears the flag.
                main.changesWereMade = true;
                WhenSaveThisProjectShown("kCancel");
                Click(main, "buttonXHomeNewProject");
                Assert.Equal("first.xml", main.mFile.FileName);

                WhenSaveThisProjectShown("kSaveAs_DontSave");
                Click(main, "buttonXHomeNewProject");
                Assert.Equal("Project1", main.mFile.FileName);
                Assert.Equal("Project1 - " + main.ApplicationName, main.Text);
                Assert.False(main.changesWereMade);
                Assert.DoesNotContain("Plan", RowNames(main));
            }, WritePlan("first.xml", "First"));
        }

        [Fact]
        public void OpenFromComputerShowsThePlanAndABinaryOrBrokenFileEndsInTheCodesMessage()
        {
            string good = WritePlan("good.xml", "Good");
            string binary = Path.Combine(folder, "binary.mpp");
            // A twelve-byte file with an .mpp name, and an XML file whose root element is never
            // closed; both must fail to open.
            File.WriteAllBytes(binary, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 0, 0, 0, 0 });
            string broken = Path.Combine(folder, "broken.xml");
            File.WriteAllText(broken, "<Project xmlns=\"http://schemas.microsoft.com/project\"><Tasks>");
            ProgramHost.Run(main =>
            {
                WhenFileDialogShown(good);
                Click(main, "buttonXOpenComputer");
                Assert.Equal("good.xml", main.mFile.FileName);
                Assert.Equal(new[] { "Plan", "Build" }, RowNames(main));

                string message = null;
                WhenFileDialogShown(binary);
                WhenMessageShown(text => message = text);
                Click(main, "buttonXOpenComputer");
                // Each failed open shows its own localized message and leaves good.xml open.
                Assert.Equal(main.Lang.ValueForKeyNewLine("kException_InvalidFile"), message);
                Assert.Equal("good.xml", main.mFile.FileName);

                WhenFileDialogShown(broken);
                WhenMessageShown(text => message = text);
                Click(main, "buttonXOpenComputer");
                Assert.Equal(main.Lang.ValueForKeyNewLine("kInvalidXmlFile"), message);
                Assert.Equal("good.xml", main.mFile.FileName);
            });
        }

        [Fact]
        public void SaveAsWritesThePlanTheTitleFollowsAndTheQuickSaveKeepsTheNextChange()
        {
            string copy = Path.Combine(folder, "copy.xml");
            ProgramHost.Run(main =>
            {
                // Renaming a task and setting the flag gives Save As changes to write; afterwards
                // the title and ProjectPath follow the copy, and the flag is cleared.
                main.mFile.AllTasks.Cast<Task>().Single(task => task.Name == "Build").Name = "Design";
                main.changesWereMade = true;
                WhenFileDialogShown(copy);
                Click(main, "buttonXSaveComputer");
                Assert.Equal("copy.xml - " + main.ApplicationName, main.Text);
                Assert.Equal(copy, main.mFile.ProjectPath);
                Assert.False(main.changesWereMade);

                main.mFile.AllTasks.Cast<Task>().Single(task => task.Name == "Plan").Name = "Scope";
                main.changesWereMade = true;
                // No file dialog is armed, so the quick save must write to copy.xml directly.
                Field<ButtonItem>(main, "buttonItemQatSave").RaiseClick();
                Assert.False(main.changesWereMade);

                WhenFileDialogShown(copy);
                // Reopening the copy shows both renames, which proves the quick save wrote there.
                Click(main, "buttonXOpenComputer");
                Assert.Equal(new[] { "Scope", "Design" }, RowNames(main));
                // Design starts two days after the plan's start, at the same hour; Plan's sixteen
                // hours make two days of eight hours.
                Assert.Equal(new DateTime(2026, 12, 9, 8, 0, 0), main.mFile.AllTasks.Cast<Task>().Single(task => task.Name == "Design").Start.Date);
            }, WritePlan("original.xml", "Original"));
            // Checked after Run: the original file still holds the old task name.
            Assert.Contains("<Name>Build</Name>", File.ReadAllText(Path.Combine(folder, "original.xml")));
        }

        /// <summary>
        /// The settings file with the folder as the user's default save location.
        /// </summary>
        private void SetDefaultSaveFolder()
        {
            // Writes the settings with the test folder as the default save location; it is called
            // before Run in the tests that need it.
            var settings = new Utils.Recent();
            settings.folders.Add(new src.Utils.SaveThisProject.RecentFolderItem { FolderPath = folder, FolderName = Path.GetFileName(folder), IsDefaultLocation = true });
            settings.SaveOptions();
        }

        [Fact]
        public void RecentFilesFillAsPlansAreOpenedAndSavedAndOpenAgainAndRecentFoldersSaveThere()
        {
            SetDefaultSaveFolder();
            string first = WritePlan("first.xml", "First");
            string second = WritePlan("second.xml", "Second");
            ProgramHost.Run(main =>
            {
                WhenFileDialogShown(second);
                Click(main, "buttonXOpenComputer");
                // Run opened first and the test then opened second, so the recent buttons list
                // them newest first, and the third slot stays hidden.
                Assert.Equal(new object[] { second, first }, new[] { "buttonXOpen1", "buttonXOpen2" }.Select(name => Field<ButtonX>(main, name).Tag).ToArray());
                Assert.False(Field<ButtonX>(main, "buttonXOpen3").Visible);

                // Opening first from slot 2 moves it to the top.
                Click(main, "buttonXOpen2");
                Assert.Equal("first.xml", main.mFile.FileName);
                Assert.Equal(first, Field<ButtonX>(main, "buttonXOpen1").Tag);

                string message = null;
                // Slot 2 now holds second; once that file is deleted, clicking it shows the
                // moved-or-deleted message and keeps first open.
                File.Delete(second);
                WhenMessageShown(text => message = text);
                Click(main, "buttonXOpen2");
                Assert.Equal(main.Lang.ValueForKey("kFileWasMovedOrDeleted"), message);
                Assert.Equal("first.xml", main.mFile.FileName);

                // A new, unsaved project makes the quick save ask for a name instead of writing.
                main.FileNew();
                WhenSaveThisProjectShown("kFile_Save", dialog =>
                {
                    WhenMessageShown(text => message = text);
                    // A blank name is refused with a message. The handler's own Save click then
                    // saves under the name fresh.
                    Ui.Find<HTextBox>(dialog).Text = " ";
                    Ui.Click(Ui.Find<HButton>(dialog, b => b.Text == Global.lang.ValueForKey("kFile_Save")));
                    Ui.Find<HTextBox>(dialog).Text = "fresh";
                });
                Field<ButtonItem>(main, "buttonItemQatSave").RaiseClick();
                Assert.Equal(Global.lang.ValueForKey("kSaveAs_ProjectNameNotEmpty"), message);
                Assert.True(File.Exists(Path.Combine(folder, "fresh.mpp")));
                // The recent entry joins folder and name with a backslash, so the expected value
                // is built the same way rather than with Path.Combine.
                Assert.Equal(folder + "\\fresh.mpp", Field<ButtonX>(main, "buttonXOpen1").Tag);

                // A bare file name, given to the dialog opened from the recent folder, is saved in
                // that folder.
                WhenFileDialogShown("again.xml");
                Ui.Click(Ui.Find<ButtonX>(Field<Control>(main, "recentFoldersControl"), button => button.Name == "buttonXFolder1"));
                Assert.Equal(Path.Combine(folder, "again.xml"), main.mFile.ProjectPath);
            }, first);
            // The stored recent list, newest first, must hold every plan opened or saved in the
            // run.
            Assert.Equal(new[] { Path.Combine(folder, "again.xml"), folder + "\\fresh.mpp", first, second }, Utils.Recent.Load().items);
        }

        [Fact]
        public void CloseAsksToSaveTheChangesThenEmptiesTheWindow()
        {
            SetDefaultSaveFolder();
            ProgramHost.Run(main =>
            {
                // Close with Cancel keeps the plan. Closing again and saving as kept writes
                // kept.mpp to the default folder, then leaves no file open and the title bare.
                main.changesWereMade = true;
                WhenSaveThisProjectShown("kCancel");
                Field<SuperTabItem>(main, "superTabItemClose").RaiseClick();
                Assert.Equal("plan.xml", main.mFile.FileName);

                WhenSaveThisProjectShown("kFile_Save", dialog => Ui.Find<HTextBox>(dialog).Text = "kept");
                Field<SuperTabItem>(main, "superTabItemClose").RaiseClick();
                Assert.Null(main.mFile);
                Assert.False(main.mppIsOpen);
                Assert.Equal(main.ApplicationName, main.Text);
                Assert.Contains("<Name>Build</Name>", File.ReadAllText(Path.Combine(folder, "kept.mpp")));
            }, WritePlan("plan.xml", "Plan"));
        }

        [Fact]
        public void ASubprojectIsFlaggedWhenItsFileChangesAndOpensIntoItsTask()
        {
            string sub = WritePlan("sub.xml", "Sub plan");
            string master = Path.Combine(folder, "master.xml");
            // Marks the master's Build task as a subproject that points to the sub plan's full
            // path.
            File.WriteAllText(master, string.Format(Plan, "Master").Replace("<Name>Build</Name>", "<Name>Build</Name><IsSubproject>1</IsSubproject><SubprojectName>" + sub + "</SubprojectName>"));
            ProgramHost.Run(main =>
            {
                Task build = main.mFile.getTaskByUniqueID(2);
                // The check is non-public and asynchronous, so it is invoked by reflection and
                // waited on.
                MethodInfo check = typeof(MainSolo).GetMethod("CheckSubprojectsForRefreshAsync", BindingFlags.Instance | BindingFlags.NonPublic);
                // The flag is cleared first, so the first check shows that an unchanged file does
                // not set it.
                build.ShouldRefreshSubproject = false;
                ((System.Threading.Tasks.Task)check.Invoke(main, null)).Wait();
                Assert.False(build.ShouldRefreshSubproject);
                // Moving the sub file's write time a minute ahead makes it newer, and the second
                // check sets the flag.
                File.SetLastWriteTime(sub, DateTime.Now.AddMinutes(1));
                ((System.Threading.Tasks.Task)check.Invoke(main, null)).Wait();
                Assert.True(build.ShouldRefreshSubproject);

                // Opening the subproject into task UID 2 loads the sub plan there, and the task
                // takes the sub plan's title as its name.
                main.OpenSubproject(2);
                Assert.True(build.IsSubprojectLoaded);
                Assert.Equal("Sub plan", build.Name);
                // The subproject's five days, after the task's predecessor.
                Assert.Equal(new DateTime(2026, 12, 15, 17, 0, 0), build.Finish.Date);
                // The quick save writes the master back; the checks after Run show the subproject
                // tags survive.
                Field<ButtonItem>(main, "buttonItemQatSave").RaiseClick();
            }, master);
            Assert.Contains("<IsSubproject>1</IsSubproject>", File.ReadAllText(master));
            Assert.Contains("<SubprojectName>" + sub + "</SubprojectName>", File.ReadAllText(master));
        }

        [Fact]
        public void OpenFromURLOpensThePlanAServerOnThisMachineServesAfterRefusingAnotherFileType()
        {
            // Binding to port 0 gets a free port; the listener is stopped at once so HttpListener
            // can take the same port.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string address = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            var server = new HttpListener();
            server.Prefixes.Add(address);
            server.Start();
            // The background thread answers every request with the same plan, whatever the path.
            // The exceptions thrown while the listener stops are swallowed, so closing it ends the
            // loop.
            new Thread(() =>
            {
                while (server.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = server.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(string.Format(Plan, "Remote"));
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                    catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
            try
            {
                ProgramHost.Run(main =>
                {
                    string message = null;
                    Ui.WhenShown<URLChooser>(chooser =>
                    {
                        WhenMessageShown(text => message = text);
                        // The .txt address is refused with a message; the .xml address in the same
                        // chooser is then accepted.
                        Ui.Find<HTextBox>(chooser).Text = address + "plans/remote.txt";
                        Ui.Click(Ui.Find<HButton>(chooser, b => b.Name == "buttonOK"));
                        Ui.Find<HTextBox>(chooser).Text = address + "plans/remote.xml";
                        Ui.Click(Ui.Find<HButton>(chooser, b => b.Name == "buttonOK"));
                    });
                    Click(main, "buttonXOpenURL");
                    // This message is compared as literal English text, not as a localized key.
                    Assert.Equal("Invalid file type. Please use .mpp or .xml files.", message);
                    Assert.Equal("remote.xml", main.mFile.FileName);
                    Assert.Equal(new[] { "Plan", "Build" }, RowNames(main));
                    // A plan opened from a URL is left with an empty ProjectPath.
                    Assert.Equal(string.Empty, main.mFile.ProjectPath);
                });
            }
            finally
            {
                // Closing the listener even when an assertion fails also ends the serving thread's
                // loop.
                server.Close();
            }
        }
    }
}
