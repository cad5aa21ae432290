using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PrinoZa;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Sources.Forms;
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
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N"));

        public CloudJobTests()
        {
            CloudStorageConsumer.StorageFolder = folder;
        }

        public void Dispose()
        {
            CloudStorageConsumer.StorageFolder = null;
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        private static void ClickBackstage(MainSolo main, string name) => Ui.Click(Ui.Find<ButtonX>(main, b => b.Name == name));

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
                foreach (string drive in new[] { "Dropbox", "GoogleDrive", "OneDrive", "Box", "SharePoint", "BaseCamp", "Drive365" })
                {
                    string name = "Plan " + drive + ".xml";
                    if (drive != "BaseCamp")
                    {
                        FirstTask(main).Name = "Kept in " + drive;
                        Ui.WhenShown<CloudFilePicker>(picker =>
                        {
                            picker.TextBoxFileName.Text = name;
                            Ui.Click(Ui.Find<Button>(picker, b => b.Name == "_cmdSave"));
                        });
                        ClickBackstage(main, "buttonXSave" + drive);
                        Assert.Equal(name, main.mFile.FileName);
                    }
                    else
                    {
                        // The backstage has no save button for BaseCamp: the copy of the last.
                        Directory.CreateDirectory(Path.Combine(folder, drive));
                        File.Copy(Path.Combine(folder, "Box", "Plan Box.xml"), Path.Combine(folder, drive, name));
                    }
                    main.FileNew();

                    Ui.WhenShown<CloudFilePicker>(picker =>
                    {
                        Ui.Click(Ui.Find<PictureBox>(picker, box => (box.Tag as CloudItem)?.Name == name));
                        Ui.Click(Ui.Find<Button>(picker, b => b.Name == "_cmdOpen"));
                    });
                    ClickBackstage(main, "buttonXOpen" + drive);
                    Assert.Equal(name, main.mFile.FileName);
                    Assert.Equal(drive == "BaseCamp" ? "Kept in Box" : "Kept in " + drive, FirstTask(main).Name);
                    Assert.Equal(drive, main.fileLocation.locationType.ToString());
                }
            }, plan);
        }

        [Fact]
        public void SignedOutADriveAsksToSignInAndOpensNothing()
        {
            ProgramHost.Run(main =>
            {
                UPSHelper.Instance.SignOut(false);
                bool asked = false;
                Ui.WhenShown<SignInDialog>(dialog =>
                {
                    asked = true;
                    dialog.Close();
                });
                ClickBackstage(main, "buttonXOpenDropbox");
                Assert.True(asked);
                Assert.Equal("Project1", main.mFile.FileName);
            });
        }
    }
}
