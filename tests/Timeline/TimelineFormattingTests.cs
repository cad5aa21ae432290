/*
 * Tests the formatting actions of the timeline controller through a TimelineHost. A font or colour
 * action applies only after the page has reported a selected item. The result is read back from
 * the last RefreshTimelineCommand sent to the page. A format links an item to a background colour
 * and two text styles, one for the name and one for the date. The font controls model is rebuilt
 * from that format. Clearing removes the format and its styles, and the text-styles dialog helpers
 * map display names to style kinds.
 */
using System.Linq;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.TimelineView.TextStyles;
using Xunit;

namespace GalraLix.Tests.Timeline
{
    public class TimelineFormattingTests
    {
        [Fact]
        public void TheSelectedItemIsFormattedShownInTheFontControlsAndCleared()
        {
            var host = new TimelineHost();
            var controller = host.Controller;
            controller.AddNewTaskBarToDefinition(host.Task("Design"));
            // With nothing selected yet, bold is ignored and no format is created.
            controller.OnBoldActivated(true);
            Assert.Empty(host.Definition.Options.Formats);

            host.Select(1);
            controller.OnBoldActivated(true);
            controller.OnItalicActivated(true);
            controller.OnUnderlineActivated(true);
            controller.OnStrikethroughActivated(true);
            // Colours go in as "#rrggbb" and come back with an FF alpha prefix, such as FF6d84e0.
            // The background colour becomes the format's own Color.
            controller.OnColorUpdated("#6d84e0");
            controller.OnTextStyleUpdated("Arial");
            controller.OnTextSizeUpdated("12");
            controller.OnBackGroundUpdated("#ffffff");

            var sent = host.Arg<TimelineDefinition>("RefreshTimelineCommand", 0);
            var format = sent.Options.Formats.Single(f => f.Id == sent.Tasks[0].FormatId);
            Assert.Equal(("FFffffff", (int)FormatItemType.Task), (format.Color, format.Type));
            var styles = sent.Options.TextStyles.Where(s => s.Id == format.LabelTextStyleId || s.Id == format.DateTextStyleId).ToList();
            // Each font action applies to both the name style and the date style, so both carry
            // the same font, size, colour and flags.
            Assert.Equal(new[] { TextStyleTypes.TaskName, TextStyleTypes.TaskDate }, styles.Select(s => s.Type).ToArray());
            Assert.All(styles, s => Assert.Equal(("Arial", 12f, "FF6d84e0", true, true, true, true),
                (s.Font, s.FontSize, s.Color, s.Bold, s.Italic, s.Underline, s.Strikethrough)));
            var model = FormatHelper.GetFontControllerModel(controller);
            Assert.Equal(("Arial", 12, "FF6d84e0", "FFffffff", true, true, true, true),
                (model.Font, model.FontSize, model.Color, model.BackGroundColor, model.Bold, model.Italic, model.Underline, model.Strikethrough));

            controller.ClearFormatting();
            sent = host.Arg<TimelineDefinition>("RefreshTimelineCommand", 0);
            Assert.Null(sent.Tasks[0].FormatId);
            Assert.Empty(sent.Options.Formats.Concat<object>(sent.Options.TextStyles));
            model = FormatHelper.GetFontControllerModel(controller);
            // With the format cleared, the model falls back to the default font, size 8 and no
            // bold.
            Assert.Equal(("Segoe UI", 8, false), (model.Font, model.FontSize, model.Bold));
        }

        [Fact]
        public void EachFormattedBarGetsItsOwnFormat()
        {
            var host = new TimelineHost();
            var controller = host.Controller;
            foreach (var name in new[] { "Design", "Build", "Docs" })
                controller.AddNewTaskBarToDefinition(host.Task(name));

            host.Select(1);
            controller.OnBoldActivated(true);
            host.Select(2);
            controller.OnColorUpdated("#6d84e0");
            // Id 4 is the Docs bar. Each of the three selected bars gets its own format id, even
            // the one that only changed bold.
            host.Select(4);
            controller.OnColorUpdated("#ffffff");

            var sent = host.Arg<TimelineDefinition>("RefreshTimelineCommand", 0);
            Assert.Equal(3, sent.Tasks.Select(t => t.FormatId).Distinct().Count());
        }

        [Fact]
        public void TheTextStylesDialogListsTheKindsAndSetsTheirDefaultStyles()
        {
            var host = new TimelineHost();
            var lang = host.File.Lang;
            Assert.Equal(new[] { "All", "Timescale", "Summary Label", "Summary Date", "Task Name", "Task Date", "Milestone Name", "Milestone Date", "Callout Label", "Callout Date", "Today Label" },
                FormatHelper.CreateTextStyleTypesList(lang));
            // GetItemToChange reverses the list, turning a display name back into its style kind.
            Assert.Equal(TextStyleTypes.CalloutDate, FormatHelper.GetItemToChange("Callout Date", lang));

            var styles = host.Definition.Options.TextStyles;
            styles.Add(new TextStyleDefinition { Id = 1, Type = TextStyleTypes.TaskName, Font = "Calibri", FontSize = 10, Bold = false });
            styles.Add(new TextStyleDefinition { Id = 2, Type = TextStyleTypes.MilestoneName });
            styles.Add(new TextStyleDefinition { Id = 3, Type = TextStyleTypes.CalloutName, Color = "#6d84e0" });
            var dictionary = FormatHelper.CreateTextStyleDictionaryBasedOnDefinitionStyles(host.Definition);
            var taskName = dictionary[TextStyleTypes.TaskName];
            // A "#rrggbb" colour is read with red in the low byte, as the dialog draws it.
            Assert.Equal(0xE0846D, dictionary[TextStyleTypes.CalloutName].color);

            // Copying the Task Name style onto Milestone Name takes its font, size and bold. The
            // colour comes out as FF000000, because the source style set none.
            host.Controller.UpdateDefinitionDefaultStyle(taskName, TextStyleTypes.MilestoneName);
            var milestone = host.Arg<TimelineDefinition>("RefreshTimelineCommand", 0).Options.TextStyles[1];
            Assert.Equal(("Calibri", 10f, false, "FF000000"), (milestone.Font, milestone.FontSize, milestone.Bold, milestone.Color));

            // Applying to All also updates the timescale style that Options.TimescaleTextStyle
            // points to.
            host.Controller.UpdateDefinitionDefaultStyle(taskName, TextStyleTypes.All);
            var options = host.Arg<TimelineDefinition>("RefreshTimelineCommand", 0).Options;
            Assert.Equal("Calibri", options.TextStyles.Single(s => s.Id == options.TimescaleTextStyle && s.Type == TextStyleTypes.Timescale).Font);
        }
    }
}
