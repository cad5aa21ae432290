/*
 * Drives the timeline context menus through a TimelineHost. The page posts a
 * ShowContextMenuForElement message and the controller fills the menu of the shared
 * ContextMenuManager. The test then reads that strip by reflection. Clicking items by title is
 * checked against the host's Calls log, its Clipboard and the commands sent to the page. Items
 * differ per element kind, and the insert submenu grows once the insert functions are made
 * available.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velvario.UI.ContextMenu;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.src.Data;
using Xunit;

namespace GalraLix.Tests.Timeline
{
    public class TimelineContextMenuTests
    {
        /// <summary>The page asks for a menu; the manager's strip on screen is returned.</summary>
        static ContextMenuStrip Show(TimelineHost host, TimelineDataExtractor.ContextMenuFor element, int taskUniqueId = -1)
        {
            // The strip is read from the private _menuStrip field after the post, so renaming that
            // field breaks every test here. The second test expects two posts to fill the same
            // strip object.
            var manager = ContextMenuManager.Initialize();
            host.Page.Post(new { Name = "ShowContextMenuForElement", PageX = 30, PageY = 40, XPos = 3, YPos = 4, TaskUniqueID = taskUniqueId, ForElement = element });
            return (ContextMenuStrip)typeof(ContextMenuManager).GetField("_menuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
        }

        /// <summary>
        /// Separators show up as empty titles, which is why the expected lists contain "".
        /// </summary>
        static string[] Titles(ToolStripItemCollection items) => items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();

        static void Click(ToolStripItemCollection items, string title) => items.Cast<ToolStripItem>().Single(i => i.Text == title).PerformClick();

        [Fact]
        public void TheTimelineMenuCopiesOpensTextStylesInsertsAndZooms()
        {
            var host = new TimelineHost();
            // The answer encodes the first argument as one byte, 1 for true and 2 for false. The
            // clipboard bytes therefore show which copy item asked for the picture: Copy Visible
            // passes true and Full Size passes false.
            host.Page.Answers["ExportToImageCommand"] = call => Convert.ToBase64String(new byte[] { (bool)call.Args[0] ? (byte)1 : (byte)2 });
            var strip = Show(host, TimelineDataExtractor.ContextMenuFor.Timeline);
            Assert.True(strip.Visible);
            Assert.Equal(new[] { "Copy Timeline", "", "Text Styles ...", "Insert Task", "Zoom to Screen" }, Titles(strip.Items));
            Assert.All(strip.Items.OfType<ToolStripMenuItem>(), i => Assert.NotNull(i.Image));
            var copy = ((ToolStripMenuItem)strip.Items[0]).DropDownItems;
            Click(copy, "Copy Visible");
            Assert.Equal(new byte[] { 1 }, host.Clipboard);
            Click(copy, "Full Size");
            Assert.Equal(new byte[] { 2 }, host.Clipboard);
            Click(strip.Items, "Text Styles ...");
            Click(((ToolStripMenuItem)strip.Items[3]).DropDownItems, "Existing Tasks...");
            Click(strip.Items, "Zoom to Screen");
            Assert.Equal(TimelineDataExtractor.ZoomType.ToScreen, host.Arg<TimelineDataExtractor.ZoomType>("ZoomCommand", 0));
            // Before the insert functions are made available, the Insert Task submenu offers only
            // Existing Tasks....
            Assert.Equal(new[] { "Existing Tasks...", }, Titles(((ToolStripMenuItem)strip.Items[3]).DropDownItems));

            // After enabling, a fresh menu is requested, and its submenu adds a separator and the
            // three insert items.
            host.Controller.SetContextMenuInsertTaskFuncsAvailability(true);
            var insert = ((ToolStripMenuItem)Show(host, TimelineDataExtractor.ContextMenuFor.Timeline).Items[3]).DropDownItems;
            Assert.Equal(new[] { "Existing Tasks...", "", "Callout...", "Task...", "Milestone..." }, Titles(insert));
            foreach (var title in new[] { "Callout...", "Task...", "Milestone..." })
                Click(insert, title);
            // Skip(1) drops the font controls entry logged when the page loaded. Each menu post
            // logs a ShowContextMenu tracking call, and Zoom to Screen logs the font controls as
            // off.
            Assert.Equal(new[] { "track ShowContextMenu", "text styles", "existing tasks", "font controls off", "track ShowContextMenu", "new callout", "new task", "new milestone" },
                host.Calls.Skip(1));
        }

        [Fact]
        public void TheTaskCalloutAndMilestoneMenusActOnTheirTask()
        {
            var host = new TimelineHost();
            host.Controller.AddNewTaskBarToDefinition(host.Task("Design"));
            host.Controller.AddNewCalloutToDefinition(host.Task("Build"));
            host.Controller.AddNewMilestoneToDefinition(host.Task("Review"));
            // Clearing drops the entries logged while the three items were added, so the final
            // check sees only the menu actions.
            host.Calls.Clear();

            var milestoneStrip = Show(host, TimelineDataExtractor.ContextMenuFor.Milestone, 3);
            // The titles are checked after the TaskBar request for id 3, yet still show the
            // milestone list with no Display as item, since task 3 was added as a milestone.
            Assert.Same(milestoneStrip, Show(host, TimelineDataExtractor.ContextMenuFor.TaskBar, 3));
            Assert.Equal(new[] { "Remove from Timeline", "", "Information", "Notes" }, Titles(milestoneStrip.Items));
            Click(milestoneStrip.Items, "Notes");
            Click(milestoneStrip.Items, "Remove from Timeline");

            var task = Show(host, TimelineDataExtractor.ContextMenuFor.TaskBar, 1).Items;
            Assert.Equal(new[] { "Display as Callout", "Remove from Timeline", "", "Information", "Notes" }, Titles(task));
            Click(task, "Display as Callout");
            Assert.NotNull(host.Last("DisplayAsCalloutCommand"));
            Click(task, "Information");
            Click(task, "Remove from Timeline");

            var callout = Show(host, TimelineDataExtractor.ContextMenuFor.Callout, 2).Items;
            Assert.Equal(new[] { "Display as Bar", "Remove from Timeline", "", "Information", "Notes" }, Titles(callout));
            Click(callout, "Display as Bar");
            Assert.NotNull(host.Last("DisplayAsTaskBarCommand"));
            Click(callout, "Remove from Timeline");

            // After all three removals, the data in the last refresh has no bars, callouts or
            // milestones left.
            var sent = host.Arg<TimelineData>("RefreshTimelineCommand", 1);
            Assert.Empty(sent.TaskBarsData.Concat(sent.CalloutsData).Concat(sent.MilestonesData));
            // Notes and Information log the id of the item the menu was opened for, and each
            // removal adds a DeleteItem tracking call.
            Assert.Equal(new[] { "track ShowContextMenu", "track ShowContextMenu", "notes 3", "track DeleteItem",
                "track ShowContextMenu", "info 1", "track DeleteItem", "track ShowContextMenu", "track DeleteItem" }, host.Calls);
        }
    }
}
