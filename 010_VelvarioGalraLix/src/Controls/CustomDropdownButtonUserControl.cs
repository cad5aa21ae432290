using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// A half-size popover button with its drop-down arrow. The arrow drops down the SubItems of
    /// PopoverButton as a menu; a click on a menu entry clicks that item.
    /// </summary>
    public class CustomDropdownButtonUserControl : UserControl
    {
        private LeftImageLockableButtonItem m_button;
        private CustomTriangleButton m_triangleButton;
        private LockableButtonItemWithPopover m_popoverButton;

        public CustomDropdownButtonUserControl(LeftImageLockableButtonItem button, LockableButtonItemWithPopover popoverButton)
        {
            m_button = button;
            m_popoverButton = popoverButton;
            m_triangleButton = new CustomTriangleButton();
            m_button.AssignedTriangleButton = m_triangleButton;
            m_triangleButton.Click += new EventHandler(this.TriangleButton_Click);

            this.SuspendLayout();
            this.BackColor = SystemColors.ControlLightLight;
            this.Margin = new Padding(0);
            this.Size = new Size(m_button.Width, m_button.Height);
            this.Location = m_button.IsTopAnchor ? new Point(0, 0) : new Point(0, m_button.Height);
            m_button.Location = new Point(0, 0);
            this.Controls.Add(m_button);
            this.Controls.Add(m_triangleButton);
            UpdateControlSizes(ScalingHelper.DisplayScaling.None);
            this.ResumeLayout(false);
        }

        public LeftImageLockableButtonItem Button
        {
            get { return m_button; }
        }

        /// <summary>
        /// The item whose SubItems the arrow drops down; may be set after construction.
        /// </summary>
        public LockableButtonItemWithPopover PopoverButton
        {
            get { return m_popoverButton; }
            set { m_popoverButton = value; }
        }

        /// <summary>
        /// Puts the arrow at the right edge, as wide as the scaling asks, and lets the button fill
        /// the rest.
        /// </summary>
        public void UpdateControlSizes(ScalingHelper.DisplayScaling displayScaling)
        {
            int triangleWidth = ScalingHelper.CalculateWidthBasedOnScaling(displayScaling);
            m_triangleButton.Size = new Size(triangleWidth, this.Height);
            m_triangleButton.Location = new Point(this.Width - triangleWidth, 0);
            m_button.Size = new Size(Math.Max(0, this.Width - triangleWidth), this.Height);
            m_button.Location = new Point(0, 0);
        }

        public void SetAvailability(bool state)
        {
            m_button.Enabled = state;
            m_button.SetAssignedPopverButtonAvailability();
        }

        /// <summary>
        /// Drops the popover down below this control; nothing happens without a popover item.
        /// </summary>
        public void ShowPopover()
        {
            if (m_popoverButton == null || !m_button.Enabled)
            {
                return;
            }

            ContextMenuStrip menu = new ContextMenuStrip();
            AddMenuItems(menu.Items, m_popoverButton.SubItems);
            if (menu.Items.Count == 0)
            {
                menu.Dispose();
                return;
            }
            menu.Closed += (sender, e) => menu.BeginInvoke(new Action(menu.Dispose));
            menu.Show(this, new Point(0, this.Height));
        }

        private void TriangleButton_Click(object sender, EventArgs e)
        {
            ShowPopover();
        }

        /// <summary>
        /// Buttons become menu entries; the items of containers are taken in their place; labels
        /// become headings. Hidden items are left out.
        /// </summary>
        private static void AddMenuItems(ToolStripItemCollection menuItems, SubItemsCollection subItems)
        {
            foreach (BaseItem item in subItems)
            {
                if (!item.Visible)
                {
                    continue;
                }

                ButtonItem buttonItem = item as ButtonItem;
                if (buttonItem != null)
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(PlainText(buttonItem.Text), buttonItem.Image)
                    {
                        Enabled = buttonItem.Enabled,
                        Checked = buttonItem.Checked
                    };
                    menuItem.Click += (sender, e) => buttonItem.RaiseClick();
                    menuItems.Add(menuItem);
                }
                else if (item is LabelItem)
                {
                    menuItems.Add(new ToolStripLabel(PlainText(item.Text)) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) });
                }
                else if (item is ItemContainer)
                {
                    AddMenuItems(menuItems, item.SubItems);
                }
            }
        }

        /// <summary>
        /// Item texts may hold DotNetBar markup: line breaks become spaces, other tags are
        /// dropped.
        /// </summary>
        private static string PlainText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            string plain = Regex.Replace(text, "<br\\s*/?>", " ", RegexOptions.IgnoreCase);
            plain = Regex.Replace(plain, "<[^>]+>", string.Empty);
            return plain.Trim();
        }
    }
}
