// Stands in for DevComponents DotNetBar's popup of an item's SubItems: a drop-down menu below a
// ribbon button (or right of a menu entry) that shows and clicks the same items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal class ItemPopup : ToolStripDropDown
    {
        private static readonly List<ItemPopup> open = new List<ItemPopup>();
        private readonly ItemControl content;

        private ItemPopup(BaseItem owner, Font font)
        {
            Source = owner;
            content = new ItemControl(owner.SubItems) { Vertical = true, BackColor = Color.White, Font = font };
            content.Size = content.GetPreferredSize(Size.Empty);
            ToolStripControlHost hostItem = new ToolStripControlHost(content)
            {
                AutoSize = false,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                Size = content.Size
            };
            Padding = new Padding(1);
            Items.Add(hostItem);
        }

        internal BaseItem Source { get; }

        /// <summary>
        /// Opens the item's SubItems below it (right of it in a menu); a popup open from the
        /// same control stays open under it.
        /// </summary>
        internal static void Open(BaseItem owner, ItemControl control)
        {
            CloseFrom(owner);
            for (int i = open.Count - 1; i >= 0; i--)
            {
                if (open[i].content != control) open[i].Close();
                else break;
            }
            ItemPopup popup = new ItemPopup(owner, control.Font);
            open.Add(popup);
            Rectangle r = owner.DisplayRectangle;
            popup.Show(control, control.Vertical ? new Point(r.Right, r.Top) : new Point(r.Left, r.Bottom));
        }

        /// <summary>
        /// Closes the popup of the item and the popups opened from it.
        /// </summary>
        internal static void CloseFrom(BaseItem owner)
        {
            int index = open.FindIndex(popup => popup.Source == owner);
            if (index < 0) return;
            for (int i = open.Count - 1; i >= index; i--)
            {
                open[i].Close();
            }
        }

        internal static void CloseAll()
        {
            for (int i = open.Count - 1; i >= 0; i--)
            {
                open[i].Close();
            }
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            open.Remove(this);
            // Controls hosted by items go back to their bar; they are not the popup's to dispose.
            content.Controls.Clear();
            base.OnClosed(e);
            BeginInvokeDispose();
        }

        /// <summary>
        /// The popup is disposed after the click that closed it has run its course.
        /// </summary>
        private void BeginInvokeDispose()
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(Dispose));
            }
            else
            {
                Dispose();
            }
        }
    }
}
