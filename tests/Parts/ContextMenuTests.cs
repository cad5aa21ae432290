/*
 * Tests the context menu layer over WinForms. A menu shown while ContextMenuManager has no
 * instance throws. A shown menu becomes a ContextMenuStrip whose entries match the menu's items,
 * separator, image and submenu, and clicks on the strip are raised back on the menu items. Menu
 * and Item are minimal subclasses, so the base types can be created here with a title and image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velvario.UI.ContextMenu;
using Xunit;

namespace GalraLix.Tests.Parts
{
    public class ContextMenuTests
    {
        class Menu : Velvario.UI.ContextMenu.ContextMenu { }

        class Item : ContextMenuItem
        {
            public Item(string title, IImage image = null) { Title = title; Image = image; }
        }

        /// <summary>
        /// The singleton is reached by reflection so a test can clear it and then put it back.
        /// </summary>
        static PropertyInfo InstanceProperty => typeof(ContextMenuManager).GetProperty("Instance");

        [Fact]
        public void AMenuShownWithNoManagerThrows()
        {
            var saved = ContextMenuManager.Instance;
            InstanceProperty.SetValue(null, null);
            // The finally restores the saved instance, so later tests still find a manager.
            try { Assert.Throws<NullReferenceException>(() => new Menu().Show(1, 1)); }
            finally { InstanceProperty.SetValue(null, saved); }
        }

        [Fact]
        public void TheMenuShowsItsItemsOverTheControlAndRaisesTheChosenItem()
        {
            var png = new MemoryStream();
            // A blank 16-by-16 PNG in memory gives the first item an image, which the strip must
            // carry over.
            new Bitmap(16, 16).Save(png, System.Drawing.Imaging.ImageFormat.Png);
            png.Position = 0;

            var open = new Item("Open", new StreamImage(png));
            var more = new Item("More");
            var child = new Item("Child");
            more.AddSubItem(child);
            var menu = new Menu();
            menu.AddItem(open).AddItem(ContextMenuItemSeparator.Instance).AddItem(more);
            object clicked = null;
            open.Clicked += (s, e) => clicked = s;
            child.Clicked += (s, e) => clicked = s;

            var manager = ContextMenuManager.Initialize();
            // A second Initialize returns the same manager.
            Assert.Same(manager, ContextMenuManager.Initialize());
            using (var form = new Form())
            {
                form.Show();
                menu.Show(10, 20, form);

                // The strip is read by reflection from the manager's non-public field.
                var strip = (ContextMenuStrip)typeof(ContextMenuManager).GetField("_menuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
                // The separator shows as an entry with empty text between the other two.
                Assert.Equal(new[] { "Open", "", "More" }, strip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.IsType<ToolStripSeparator>(strip.Items[1]);
                Assert.NotNull(strip.Items[0].Image);
                var moreItem = (ToolStripMenuItem)strip.Items[2];
                Assert.Equal("Child", moreItem.DropDownItems[0].Text);

                strip.Items[0].PerformClick();
                Assert.Same(open, clicked);
                moreItem.DropDownItems[0].PerformClick();
                Assert.Same(child, clicked);
            }
        }
    }
}
