/*
 * Starts the whole program in different ways and checks where it ends up. It may stop at the
 * license gate when not signed in, open a new project from the template, open a file named on the
 * command line, or report that file as missing. Tests that pass signIn: false run the sign-in and
 * gate steps themselves, so handlers for the dialogs those steps open can be registered first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.DotNetBar;
using EltaVo;
using TalvaDor;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Gantt_Chart;
using Velvario.GalraLix.Screens.Resource_Sheet;
using Xunit;

namespace Velvario.GalraLix.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Reads the row order from the grid's rows, each of which is tagged with its Task. The
        /// cast means this only works while a grid view is active.
        /// </summary>
        private static string[] RowNames(MainSolo main) =>
            ((GridScreen)main.activeView).gridControl.TRows.Select(row => ((Task)row.Tag).Name).ToArray();

        [Fact]
        public void AFreshStartEndsAtTheGateWhoseKeyEntryRefusesAKey()
        {
            ProgramHost.Run(main =>
            {
                string message = null;
                bool gateStayed = false;
                // The nested handlers follow the order in which the dialogs open. Enter Key opens
                // Register, and Register's button opens the message box. Each handler is in place
                // before the click that shows its dialog.
                Ui.WhenShown<Expired>(gate =>
                {
                    Ui.WhenShown<Register>(register =>
                    {
                        Ui.WhenShown<HMessageBox>(box =>
                        {
                            message = Ui.Find<Label>(box).Text;
                            Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                        });
                        // The key is typed in lower case, and the message is expected to quote it
                        // upper-cased in brackets.
                        Ui.Find<HTextBox>(register).Text = "abcde-12345-fghij-67890";
                        Ui.Click(Ui.Find<HButton>(register, b => b.Name == "cmdRegister"));
                    });
                    Ui.Click(Ui.Find<ButtonX>(gate, b => b.Name == "buttonXEnterKey"));
                    // This is read after Register has closed, so it shows that the refused key
                    // left the gate open; Exit then closes the gate.
                    gateStayed = gate.Visible;
                    Ui.Click(Ui.Find<ButtonX>(gate, b => b.Name == "buttonXExit"));
                });

                // The gate is shown from this call, so all the handlers above run inside it.
                // Exiting must fail the gate, leave no valid license and dispose the main window.
                Assert.False(Program.PassLicenseGate(main));
                Assert.True(gateStayed);
                Assert.Contains("[ABCDE-12345-FGHIJ-67890]", message);
                Assert.False(Global.HasValidLicense);
                Assert.True(main.IsDisposed);
            }, signIn: false);
        }

        [Fact]
        public void BehindTheGateTheWindowShowsTheNewProjectFromTheTemplateInTheGanttChart()
        {
            XNamespace ns = "http://schemas.microsoft.com/project";
            // The expected rows come straight from the template file, skipping tasks at outline
            // level 0.
            string[] templateTasks = XDocument.Load(Path.Combine(Global.mAppPath, "starten.dat")).Descendants(ns + "Task")
                .Where(task => (int)task.Element(ns + "OutlineLevel") > 0).Select(task => (string)task.Element(ns + "Name")).ToArray();
            ProgramHost.Run(main =>
            {
                Assert.True(main.Visible && main.IsLoaded);
                Assert.Equal("Project1", main.mFile.FileName);
                Assert.IsType<SGanttChart>(main.activeView);
                Assert.Equal(templateTasks, RowNames(main));
            });
        }

        [Fact]
        public void TheResourceSheetButtonShowsTheResourceSheetWithoutAskingFilterValues()
        {
            ProgramHost.Run(main =>
            {
                bool asked = false;
                // If a filter dialog does appear, the handler records it and closes it, so the
                // test fails on the assert rather than hanging.
                Ui.WhenShown<FilterValuesDialog>(dialog =>
                {
                    asked = true;
                    dialog.Close();
                });
                const string name = "buttonItemResourceSheet";
                Ui.Find<RibbonBar>(main, bar => bar.Items.Cast<BaseItem>().Any(item => item.Name == name))
                    .Items.Cast<BaseItem>().Single(item => item.Name == name).RaiseClick();
                Assert.IsType<SResourceSheet>(main.activeView);
                Assert.False(asked);
            });
        }

        [Fact]
        public void TheFileNamedOnTheCommandLineOpens()
        {
            string path = Path.Combine(Path.GetTempPath(), "start-small.xml");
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
            ProgramHost.Run(main =>
            {
                Assert.Equal("start-small.xml", main.mFile.FileName);
                Assert.IsType<SGanttChart>(main.activeView);
                Assert.Equal(new[] { "Plan", "Build", "Ship" }, RowNames(main));
                Task build = main.mFile.AllTasks.Cast<Task>().Single(task => task.Name == "Build");
                // Build waits for Plan's 16 hours, so it is expected to start at 08:00 two days
                // after the plan's start.
                Assert.Equal(new DateTime(2026, 12, 9, 8, 0, 0), build.Start.Date);
            }, path);
        }

        [Fact]
        public void ACommandLineFileThatIsNotThereIsReportedAndTheNewProjectShown()
        {
            ProgramHost.Run(main =>
            {
                string message = null;
                Ui.WhenShown<HMessageBox>(box =>
                {
                    message = Ui.Find<Label>(box).Text;
                    Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                });
                // Sign-in and the gate run here, after the message box handler is in place,
                // because the missing file is reported while the window is being shown. The
                // program then falls back to the new project.
                ProgramHost.SignIn();
                ProgramHost.PassGateAndShow(main);
                Assert.Equal(Global.lang.ValueForKey("kFileWasMovedOrDeleted"), message);
                Assert.Equal("Project1", main.mFile.FileName);
            }, Path.Combine(Path.GetTempPath(), "start-missing.xml"), signIn: false);
        }
    }
}
