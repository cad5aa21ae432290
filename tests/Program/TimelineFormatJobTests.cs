/*
 * Drives the Timeline ribbon tab against a plan with two tasks. The test opens the timeline screen
 * and replaces its controller with one bound to a StandInPage. That page records every command
 * sent to it and replies to the ones listed in Answers. The test then reports the page loaded, so
 * later ribbon presses can be checked by the command names and arguments they leave in
 * page.Commands. Text styles come back as a serialized TimelineDefinition. The existing-tasks
 * dialog is checked through the controller itself.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TalvaDorTests;
using TestHost;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens.TimelineScreen;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.src.Data;
using Velvario.Views.Timeline.TimelineView;
using Velvario.Views.Timeline.TimelineView.TextStyles;
using Xunit;
using static ValdeTra.src.util.RibbonButtonItemsManager;
using static Velvario.GalraLix.Tests.MainWindowSteps;

namespace Velvario.GalraLix.Tests
{
    public class TimelineFormatJobTests
    {
        private static string WritePlan()
        {
            // The file name is fixed, so every call writes over the same file in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "timeline-format-jobs.xml");
            // The plan has two top-level tasks, Design with UID 1 and Build with UID 2. The last
            // check of the test reads the timeline by these numbers.
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>Timeline plan</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Design</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
  </Tasks>
</Project>");
            return path;
        }

        /// <summary>A PNG, as the page sends a picture of the timeline.</summary>
        private static string Picture()
        {
            // Only the picture's arrival as a data URL is checked, not its pixels, so a blank 20
            // by 10 bitmap is enough.
            using (var bitmap = new Bitmap(20, 10))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                // The PNG bytes go out in Base64 behind a data-URL prefix, which is the reply the
                // page gives to ExportToImageCommand.
                return "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// The timeline's page is the stand-in (WebView2 has no browser here), put in place of the
        /// screen's own before the Timeline tab's buttons are pressed.
        /// </summary>
        [Fact]
        public void TheTimelineTabsButtonsActOnTheTimeline()
        {
            // Run gets the plan path from WritePlan as its second argument and hands this body the
            // main window.
            ProgramHost.Run(main =>
            {
                Press(main, "ribbonTabItemView", RibbonButtonItemType.Timeline);
                var timeline = Assert.IsType<TimelineScreen>(main.activeView);
                var page = new StandInPage();
                // Only two commands get replies: initialization answers true, and an image export
                // answers with the PNG data URL from Picture.
                page.Answers["InitializeTimelineViewCommand"] = c => true;
                page.Answers["ExportToImageCommand"] = c => Picture();
                // The controller has to be set before OnOpenTimelineScreen and before the loaded
                // message. That way the presses below send their commands to the recorded page.
                typeof(TimelineScreen).GetProperty("Controller").SetValue(timeline, new TimelineViewController(timeline, page));
                timeline.Controller.OnOpenTimelineScreen();
                page.Send("TimelineViewHtmlLoaded");

                Press(main, RibbonButtonItemType.TimelineDisplayAsBar);
                Press(main, RibbonButtonItemType.TimelineDisplayAsCallout);
                Press(main, RibbonButtonItemType.TimelineZoomToScreen);
                // Only the last three commands are compared, so whatever was sent while loading
                // stays out of the check.
                Assert.Equal(new[] { "DisplayAsTaskBarCommand", "DisplayAsCalloutCommand", "ZoomCommand" }, page.Commands.Skip(page.Commands.Count - 3).Select(c => c.Name));
                // The zoom argument is compared as a boxed value, so the enum is cast to long; an
                // int would not equal it.
                Assert.Equal((long)TimelineDataExtractor.ZoomType.ToScreen, page.Commands.Last().Args[0]);

                // Mono's clipboard reads the picture only when asked, after the screen disposed it:
                // what is checked is the picture asked of the page.
                PressNamed(main, "buttonItemCopyVisible");
                // Copy Visible asks for an export with true and Copy Full Size with false. Last
                // picks the export made by the press just before it.
                Assert.Equal(true, page.Commands.Last(c => c.Name == "ExportToImageCommand").Args[0]);
                PressNamed(main, "buttonItemCopyTimelineFullSize");
                Assert.Equal(false, page.Commands.Last(c => c.Name == "ExportToImageCommand").Args[0]);

                // The page reports its definition with a default style for each kind of text.
                var styles = FormatHelper.TextStylesOrder.Select((type, id) => new TextStyleDefinition { Id = id, Type = type == TextStyleTypes.All ? TextStyleTypes.PanZoom : type }).ToList();
                // Posts the page's definition with no element selected (-1) and both scroll values
                // at zero. The text styles dialog below opens on these styles.
                page.Post(new { Name = "UpdateDefinitionWebCommand", Definition = new TimelineDefinition { TimelineBars = { new TimelineBarDefinition() }, Options = { TextStyles = styles } }, LastSelectedElementId = -1, HorizontalScrollValue = 0, VerticalScrollValue = 0 });
                // WhenShown is registered before the press that opens the modal dialog, because
                // the press does not return until the dialog closes.
                Ui.WhenShown<TextStylesDialog>(dialog =>
                {
                    Ui.Find<ComboBox>(dialog, c => c.Name == "cmbStyles").SelectedItem = "Task Name";
                    Ui.Find<CheckBox>(dialog, c => c.Name == "chkUnderline").Checked = true;
                    Ui.Find<Button>(dialog, b => b.Name == "button_OK").PerformClick();
                });
                PressNamed(main, "buttonItemTimeLineFormatTextStyle");
                // The refresh argument is turned into JSON and read back as a TimelineDefinition,
                // so the check works on typed styles whatever object was passed.
                var sent = JToken.FromObject(page.Commands.Last(c => c.Name == "RefreshTimelineCommand").Args[0]).ToObject<TimelineDefinition>();
                // Single fails if any style other than Task Name is underlined too.
                Assert.Equal(TextStyleTypes.TaskName, sent.Options.TextStyles.Single(s => s.Underline == true).Type);
                // Opened again on All, which shows Task Name's underline: another kind is written without it.
                Ui.WhenShown<TextStylesDialog>(dialog =>
                {
                    Ui.Find<ComboBox>(dialog, c => c.Name == "cmbStyles").SelectedItem = "Task Date";
                    Ui.Find<Button>(dialog, b => b.Name == "button_OK").PerformClick();
                });
                PressNamed(main, "buttonItemTimeLineFormatTextStyle");
                sent = JToken.FromObject(page.Commands.Last(c => c.Name == "RefreshTimelineCommand").Args[0]).ToObject<TimelineDefinition>();
                Assert.Equal(new[] { "TaskName" }, sent.Options.TextStyles.Where(s => s.Underline == true).Select(s => s.Type.ToString()));

                // The existing-tasks dialog is matched only by the type Form. Its single
                // CheckedListBox lists the tasks by name.
                Ui.WhenShown<Form>(dialog =>
                {
                    var list = Ui.Find<CheckedListBox>(dialog);
                    list.SetItemChecked(list.Items.IndexOf("Build"), true);
                    Ui.Find<Button>(dialog, button => button.DialogResult == DialogResult.OK).PerformClick();
                });
                Press(main, RibbonButtonItemType.TimelineExistingTasks);
                // Build has UID 2 and Design UID 1, so only the checked task is on the timeline.
                Assert.True(timeline.Controller.CheckIfTaskAddedToTimeline(2));
                Assert.False(timeline.Controller.CheckIfTaskAddedToTimeline(1));
            }, WritePlan());
        }
    }
}
