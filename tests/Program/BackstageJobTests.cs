/*
 * Checks what the backstage's Home, Info, Open and Save buttons bring up in a running main window:
 * a dialog, a portal page, a cloud picker or another backstage tab. Each test runs inside
 * ProgramHost.Run on the plan from ViewJobTests.WritePlan. Handlers for expected forms are queued
 * with Ui.WhenShown before the click that shows them, so they are ready when the form appears.
 * Shows turns that pattern into a yes or no, and Backstage finds the tab control whose SelectedTab
 * tells which page is in front. The Project Online test points cloud storage at a fresh temporary
 * folder and puts it back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PrinoZa;
using TalvaDorTests;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Sources.Forms;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Xunit;
using static Velvario.GalraLix.Tests.AccountJobTests;

namespace Velvario.GalraLix.Tests
{
    /// <summary>
    /// The backstage's Home, Info, Open and Save As buttons.
    /// </summary>
    public class BackstageJobTests
    {
        /// <summary>
        /// Whether a form of type T showed when the button was clicked (it is closed).
        /// </summary>
        private static bool Shows<T>(MainSolo main, string button) where T : Form
        {
            // Captured by the callback below; it stays false when no form of type T appears during
            // the click.
            bool shown = false;
            Ui.WhenShown<T>(form =>
            {
                shown = true;
                // Closed at once so the form does not stay open over the later clicks of the same
                // test.
                form.Close();
            });
            // ClickButton comes from AccountJobTests through the using static directive.
            ClickButton(main, button);
            return shown;
        }

        /// <summary>
        /// The backstage holds one tab per page, and its SelectedTab is the page in front; this is
        /// used after clicks that change the page instead of opening a form.
        /// </summary>
        private static SuperTabControl Backstage(MainSolo main) => Ui.Find<SuperTabControl>(main, tabs => tabs.Name == "superTabBackstage");

        [Fact]
        public void TheHomeAndInfoShortcutsOpenWhatTheirTwinsOpen()
        {
            ProgramHost.Run(main =>
            {
                // Opened collects, in order, the HtmlDialogHost forms that appear while the action
                // runs, so two clicks should give two pages.
                var pages = Opened<HtmlDialogHost>(() =>
                {
                    ClickButton(main, "buttonXHomeTeam");
                    ClickButton(main, "buttonXHomeEnterpriseReports");
                });
                // Each shortcut opens its own HtmlDialogHost subclass, so the type names identify
                // the pages in click order.
                Assert.Equal(new[] { "TeamMembersDialog", "EnterpriseReportsDialog" }, pages.Select(page => page.GetType().Name));
                // Every page reports that its web view failed to initialize, so only which page
                // opened is checked, not its content.
                Assert.True(pages.All(page => page.WebViewEdgeInitializationFailed));

                Assert.True(Shows<NewDashboard>(main, "buttonXHomeDashBoard"));
                Assert.True(Shows<CloudFilePicker>(main, "buttonXHomeProjects"));
                Assert.True(Shows<OptionsDialog>(main, "buttonXInfoProjectOptions"));
                Assert.True(Shows<UserActivityHistoryDialog>(main, "buttonXInfoProjectActivity"));

                // Account opens no form; it switches the backstage to its Account tab.
                ClickButton(main, "buttonXHomeAccount");
                Assert.Equal("superTabItemAccount", Backstage(main).SelectedTab.Name);
            }, ViewJobTests.WritePlan());
        }

        [Fact]
        public void MyTasksAndTimeEntriesOpenTheirPortalPages()
        {
            ProgramHost.Run(main =>
            {
                var pages = Opened<HtmlDialogHost>(() =>
                {
                    ClickButton(main, "buttonXHomeMyTasks");
                    ClickButton(main, "buttonXHomeTimeEntries");
                    // The ribbon's Time Entries button opens the same page as the home shortcut,
                    // hence TimeEntriesDialog twice below.
                    MainWindowSteps.PressNamed(main, "buttonTimeEntriesRibbonBar");
                });
                Assert.Equal(new[] { "MyTasksDialog", "TimeEntriesDialog", "TimeEntriesDialog" }, pages.Select(page => page.GetType().Name));
                Assert.True(pages.All(page => page.WebViewEdgeInitializationFailed));
            }, ViewJobTests.WritePlan());
        }

        [Fact]
        public void AProjectSavedToProjectOnlineOpensFromItsPanelAndRecentShowsTheRecentFilesAgain()
        {
            // The assignment sets the static storage folder and keeps its path for cleanup; the
            // GUID in "N" form gives a new 32-digit hex name, so files from other runs never show
            // in the picker.
            string folder = CloudStorageConsumer.StorageFolder = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N"));
            try
            {
                ProgramHost.Run(main =>
                {
                    // Queued before the save click below: it types the file name and saves.
                    Ui.WhenShown<CloudFilePicker>(picker =>
                    {
                        picker.TextBoxFileName.Text = "Online plan.xml";
                        Ui.Click(Ui.Find<Button>(picker, b => b.Name == "_cmdSave"));
                    });
                    ClickButton(main, "buttonXSaveProjectOnline");
                    // Each drive is a subfolder of the storage folder, here ProjectOnline.
                    Assert.True(File.Exists(Path.Combine(folder, "ProjectOnline", "Online plan.xml")));
                    // A new project replaces the saved one, so the later open must really load the
                    // file from the folder.
                    main.FileNew();

                    var backstage = Backstage(main);
                    // Wrapped in an action so the same selection can be made again after the open
                    // has run.
                    Action openTab = () =>
                    {
                        backstage.SelectedTab = backstage.Tabs.OfType<SuperTabItem>().Single(tab => tab.Name == "superTabItemOpen");
                        backstage.Visible = true;
                    };
                    openTab();
                    // Both panels are fetched once; the two Open buttons switch which one is
                    // visible.
                    Control serverPanel = Ui.Find<Panel>(main, panel => panel.Name == "panelOpenProjectServerOrOnline");
                    Control recentPanel = Ui.Find<Panel>(main, panel => panel.Name == "panelOpenRecent");
                    ClickButton(main, "buttonXOpenProjectServerOrOnline");
                    // The server button shows its panel and hides the recent list.
                    Assert.True(serverPanel.Visible && !recentPanel.Visible);

                    Ui.WhenShown<CloudFilePicker>(picker =>
                    {
                        // Picker entries are PictureBoxes tagged with their CloudItem; matching
                        // the tag's name selects the file saved above.
                        Ui.Click(Ui.Find<PictureBox>(picker, box => (box.Tag as CloudItem)?.Name == "Online plan.xml"));
                        Ui.Click(Ui.Find<Button>(picker, b => b.Name == "_cmdOpen"));
                    });
                    // Searched within the server panel only, where the Project Online button
                    // lives.
                    ClickButton(serverPanel, "buttonXProjectOnline");
                    Assert.Equal("Online plan.xml", main.mFile.FileName);
                    // The location type's enum name records which drive the file came from.
                    Assert.Equal("ProjectOnline", main.fileLocation.locationType.ToString());
                    // A task named Launch exists, so the plan's tasks came back with the file.
                    Assert.NotNull(MainWindowSteps.TaskNamed(main, "Launch"));

                    openTab();
                    ClickButton(main, "buttonXOpenRecent");
                    // Recent swaps the panels back.
                    Assert.True(recentPanel.Visible && !serverPanel.Visible);
                }, ViewJobTests.WritePlan());
            }
            finally
            {
                // Reset before the folder is deleted, even when an assertion failed, so later
                // tests do not write into a missing folder.
                CloudStorageConsumer.StorageFolder = null;
                Directory.Delete(folder, true);
            }
        }
    }
}
