using System.Drawing;
using System.Windows.Forms;

namespace Velvario.UI.ContextMenu
{
    /// <summary>
    /// The WinForms half of the manager: shows a ContextMenu in a ContextMenuStrip.
    /// </summary>
    public partial class ContextMenuManager
    {
        /// <summary>
        /// The menu on screen; one is shown at a time and the previous one is disposed.
        /// </summary>
        private ContextMenuStrip _menuStrip;

        /// <summary>
        /// Makes the one manager that ContextMenu.Show uses; the host calls it once at start.
        /// </summary>
        public static ContextMenuManager Initialize()
        {
            return Instance ?? new ContextMenuManager();
        }

        public void ShowContextMenu(ContextMenu contextMenu, float x, float y, object targetControl)
        {
            _menuStrip?.Dispose();
            var strip = _menuStrip = new ContextMenuStrip();
            AddItems(strip.Items, contextMenu.Items);

            if (targetControl is Control control)
                strip.Show(control, new Point((int)x, (int)y));
            else
                strip.Show(new Point((int)x, (int)y));
        }

        /// <summary>
        /// Closes the menu on screen, if any.
        /// </summary>
        public void HideContextMenu()
        {
            _menuStrip?.Close();
        }

        private static void AddItems(ToolStripItemCollection target, System.Collections.Generic.IReadOnlyList<ContextMenuItem> items)
        {
            foreach (var item in items)
            {
                if (item is ContextMenuItemSeparator)
                {
                    target.Add(new ToolStripSeparator());
                    continue;
                }

                var menuItem = new ToolStripMenuItem(item.Title);
                var stream = item.Image?.GetStream();
                if (stream != null)
                    menuItem.Image = Image.FromStream(stream);

                if (item.HasSubItems())
                    AddItems(menuItem.DropDownItems, item.SubItems);
                else
                    menuItem.Click += (sender, e) => item.OnClicked();

                target.Add(menuItem);
            }
        }
    }
}
