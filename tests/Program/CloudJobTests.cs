/*
 * Round-trips a project through each cloud drive's backstage save and open buttons via
 * CloudFilePicker, with every drive read and written as a subfolder of a temporary folder set as
 * CloudStorageConsumer.StorageFolder. xUnit builds a new instance per test, so the constructor
 * points storage at a fresh folder and Dispose resets it and removes the folder afterwards. Picker
 * and dialog steps are queued with Ui.WhenShown before the click that shows them. FirstTask reads
 * the first task below the outline-level-0 project summary. Further tests cover Return with an
 * empty name, opening a SharePoint link, the save prompt on close and a signed-out drive.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PrinoZa;
using TalvaDorTests;
using ValdeTra.Mpp;
using TalvaDor;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Sources.Forms;
using Velvario.GalraLix.src.Forms.SaveThisProject;
using Velvario.GalraLix.src.Utils.SaveThisProject;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;
using Xunit;

namespace Velvario.GalraLix.Tests
{
    /// <summary>
    /// The cloud drives through the backstage's open and save buttons, each drive a folder of the
    /// stand-in under a temporary folder.
    /// </summary>
    public class CloudJobTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance; the "N" GUID format gives 32 hex digits without dashes, so
        /// runs never share files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N"));

        public CloudJobTests()
        {
            CloudStorageConsumer.StorageFolder = folder;
        }

        public void Dispose()
        {
            CloudStorageConsumer.StorageFolder = null;
            // The folder exists only if the test or the program created it, so the check keeps
            // Dispose from throwing.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Backstage buttons are ButtonX items found by name; the drive buttons are named
        /// buttonXSave or buttonXOpen plus the drive.
        /// </summary>
        private static void ClickBackstage(MainSolo main, string name) => Ui.Click(Ui.Find<ButtonX>(main, b => b.Name == name));

        /// <summary>
        /// AllTasks starts with the outline-level-0 summary; First skips it and throws when the
        /// project has no other task.
        /// </summary>
        private static Task FirstTask(MainSolo main) => main.mFile.AllTasks.Cast<Task>().First(task => task.OutlineLevel > 0);

        [Fact]
        public void AProjectSavedToEachDriveOpensAgainFromIt()
        {
            string plan = Path.Combine(folder, "plan.xml");
            Directory.CreateDirectory(folder);
            File.WriteAllText(plan, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Plan</Name><OutlineLevel>1</OutlineLevel><Duration>PT8H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
  </Tasks>
</Project>");
            ProgramHost.Run(main =>
            {
                // Each pass saves under one drive and opens the file back. BaseCamp must come
                // after Box, since its file is a copy of Box's.
                foreach (string drive in new[] { "Dropbox", "GoogleDrive", "OneDrive", "Box", "SharePoint", "BaseCamp", "Drive365" })
                {
                    // For example "Plan Dropbox.mpp", the name the save gives and the open must
                    // find.
                    string name = "Plan " + drive + ".mpp";
                    if (drive != "BaseCamp")
                    {
                        // Renaming the task before each save marks the file with its drive, so the
                        // check below proves the content came from that drive's file and not from
                        // the one before it.
                        FirstTask(main).Name = "Kept in " + drive;
                        Ui.WhenShown<CloudFilePicker>(picker =>
                        {
                            // Typed without an extension: saved with the .mpp the picker's type list shows.
                            picker.TextBoxFileName.Text = "Plan " + drive;
                            Ui.Click(Ui.Find<Button>(picker, b => b.Name == "_cmdSave"));
                        });
                        ClickBackstage(main, "buttonXSave" + drive);
                        // After the save the open project carries the saved file's name.
                        Assert.Equal(name, main.mFile.FileName);
                    }
                    else
                    {
                        // The backstage has no BaseCamp save button: the file saved to Box is put there.
                        Directory.CreateDirectory(Path.Combine(folder, drive));
                        // The copied Box file is why BaseCamp's task reads "Kept in Box" below.
                        File.Copy(Path.Combine(folder, "Box", "Plan Box.mpp"), Path.Combine(folder, drive, name));
                    }
                    // A new project clears the saved one, so the open must load from the drive
                    // folder.
                    main.FileNew();

                    Ui.WhenShown<CloudFilePicker>(picker =>
                    {
                        Ui.Click(Ui.Find<PictureBox>(picker, box => (box.Tag as CloudItem)?.Name == name));
                        Ui.Click(Ui.Find<Button>(picker, b => b.Name == "_cmdOpen"));
                    });
                    // For example buttonXOpenDropbox, whose picker is answered by the callback
                    // above.
                    ClickBackstage(main, "buttonXOpen" + drive);
                    Assert.Equal(name, main.mFile.FileName);
                    Assert.Equal(drive == "BaseCamp" ? "Kept in Box" : "Kept in " + drive, FirstTask(main).Name);
                    // For all seven drives the location type's enum name matches the drive string.
                    Assert.Equal(drive, main.fileLocation.locationType.ToString());
                }
            }, plan);
        }

        [Fact]
        public void ReturnInTheSavePickerWithNoFileNameKeepsItOpen()
        {
            ProgramHost.Run(main =>
            {
                Ui.WhenShown<CloudFilePicker>(picker =>
                {
                    // An empty name is the case under test.
                    picker.TextBoxFileName.Text = "";
                    // From ErixJobTests: the message box raised for the empty name is closed when
                    // it shows.
                    ErixJobTests.WhenMessageBoxShown(box => box.Close());
                    // ProcessDialogKey is protected on Form, so reflection calls it to deliver
                    // Return as the dialog's key handling sees it, with no real keyboard.
                    typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { Keys.Return });
                    // Queued after Return: it names the picker Budget and saves, so only
                    // Budget.mpp can reach the Dropbox folder.
                    Ui.WhenShown<CloudFilePicker>(open =>
                    {
                        open.TextBoxFileName.Text = "Budget";
                        Ui.Click(Ui.Find<Button>(open, b => b.Name == "_cmdSave"));
                    });
                });
                ClickBackstage(main, "buttonXSaveDropbox");
                // Exactly one file, with .mpp added to the name typed without an extension;
                // nothing was saved for the empty name.
                Assert.Equal(new[] { "Budget.mpp" }, Directory.GetFiles(Path.Combine(folder, "Dropbox")).Select(Path.GetFileName));
            });
        }

        [Fact]
        public void ASharePointLinkOpensItsFileAndSetsTheSite()
        {
            // The file sits at Team/Roadmap.xml under the SharePoint folder, which is the item
            // path the link gives.
            Directory.CreateDirectory(Path.Combine(folder, "SharePoint", "Team"));
            File.WriteAllText(Path.Combine(folder, "SharePoint", "Team", "Roadmap.xml"),
                @"<Project xmlns=""http://schemas.microsoft.com/project""><Tasks><Task><UID>1</UID><ID>1</ID><Name>Launch</Name><OutlineLevel>1</OutlineLevel></Task></Tasks></Project>");
            ProgramHost.Run(main =>
            {
                // using disposes the chooser after its modal ShowDialog returns.
                using (var chooser = new URLChooser())
                {
                    Ui.WhenShown<URLChooser>(shown =>
                    {
                        // The link's mppFile value names the drive and an encoded site-and-item
                        // address; the assertions below show what the program takes from it.
                        Ui.Find<HTextBox>(shown).Text = "https://www.planner-app.example/open?mppFile=SharePoint://https%3A%2F%2Fteam.example%2Fsites%2Fpm%23%2FTeam%2FRoadmap.xml";
                        Ui.Click(Ui.Find<HButton>(shown, b => b.Name == "buttonOK"));
                    });
                    // ShowDialog is modal; the callback queued above enters the link and clicks OK
                    // while it is shown.
                    chooser.ShowDialog(main);
                }
                Assert.Equal("Roadmap.xml", main.mFile.FileName);
                Assert.Equal("Launch", FirstTask(main).Name);
                // The site address goes into the app settings and the item's Id keeps the path
                // within the site.
                Assert.Equal("https://team.example/sites/pm", main.AppSettings.CollaborateSharepointURL);
                Assert.Equal("/Team/Roadmap.xml", main.CloudItem.Id);
            });
        }

        [Fact]
        public void TheSaveThisProjectDialogSavesToTheDriveFolderItOffers()
        {
            Directory.CreateDirectory(Path.Combine(folder, "GoogleDrive", "Plans"));
            ProgramHost.Run(main =>
            {
                // Registers the GoogleDrive Plans folder, created above, as the default location
                // the save dialog offers.
                main.AppSettings.folders.Add(new RecentFolderItem { CloudName = "googledrive", FolderPath = "/Plans", FolderName = "Plans", IsDefaultLocation = true });
                // Marked as changed so closing the project asks to save.
                main.changesWereMade = true;
                Ui.WhenShown<SaveThisProjectDialog>(dialog =>
                {
                    Ui.Find<HTextBox>(dialog).Text = "Budget";
                    // The Save button is found by its localized text, not by name.
                    Ui.Click(Ui.Find<HButton>(dialog, b => b.Text == Global.lang.ValueForKey("kFile_Save")));
                });
                // Called directly with null sender and args; it shows the save dialog answered
                // above, then closes the project.
                main.menuFileClose_Click(null, null);
                // A closed project leaves mFile null.
                Assert.Null(main.mFile);
                // Saved as Budget plus .mpp inside the offered GoogleDrive Plans folder.
                Assert.True(File.Exists(Path.Combine(folder, "GoogleDrive", "Plans", "Budget.mpp")));
            });
        }

        [Fact]
        public void SignedOutADriveAsksToSignInAndOpensNothing()
        {
            ProgramHost.Run(main =>
            {
                UPSHelper.Instance.SignOut(false);
                // Without the WebView2 runtime the dialog closes itself, often before a WhenShown timer ticks.
                bool asked = Ui.Shows<SignInDialog>(() =>
                {
                    Ui.WhenShown<SignInDialog>(dialog => dialog.Close());
                    ClickBackstage(main, "buttonXOpenDropbox");
                });
                Assert.True(asked);
                // Still the untitled Project1: the drive opened nothing.
                Assert.Equal("Project1", main.mFile.FileName);
            });
        }
    }
}
