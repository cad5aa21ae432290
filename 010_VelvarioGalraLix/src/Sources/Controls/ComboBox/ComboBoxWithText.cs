/*
 * Combo box over a fixed list of strings. The constructor fills the list and the text box's
 * autocomplete source, selects the item at the given index and builds the popup. Only CurrentItem
 * stays highlighted: hovering or focusing an item moves the highlight, and a click also makes that
 * item current and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Velvario.GalraLix.src.Controls.GridPanel;

namespace Velvario.GalraLix.Sources.Controls.ComboBox
{
    internal class ComboBoxWithText : ComboBoxWithListBox
    {
        private ListBoxItem m_CurrentItem;

        public ComboBoxWithText()
        {
        }

        /// <summary>
        /// An index outside the list leaves CurrentItem null. IsNewItemAdded starts true, so the
        /// first drop-down click sizes the list before it opens.
        /// </summary>
        public ComboBoxWithText(int selectedIndex, IEnumerable<string> stringList)
        {
            textBox.AutoCompleteCustomSource.AddRange(stringList.ToArray());
            IsNewItemAdded = true;

            InitilizeListBox(selectedIndex, stringList);
            InitializeToolStrip();
            ToolStrip.Opening += ToolStrip_Opening;
            ToolStrip.Opened += ToolStrip_Opened;
            DateTimeToolStripClosed = DateTime.Now;
        }

        private void ToolStrip_Opened(object sender, EventArgs e)
        {
            SelectionStart = 0;
            SelectionLength = textBox.TextLength;
        }

        protected bool IsNewItemAdded { get; set; }

        public ListBoxItem CurrentItem
        {
            get { return m_CurrentItem; }
            // Also copies the item's text into the text box.
            set
            {
                m_CurrentItem = value;
                textBox.Text = m_CurrentItem.Text;
            }
        }

        /// <summary>
        /// Position of CurrentItem in the list, looked up on each call.
        /// </summary>
        public int SelectedIndex
        {
            get { return listBox.Items.IndexOf(CurrentItem); }
        }

        private void InitilizeListBox(int selectedIndex, IEnumerable<string> stringList)
        {
            int i = 0;
            foreach (string data in stringList)
            {
                ListBoxItem item = CreateListBoxItem(data);
                listBox.Items.Add(item);
                if (selectedIndex == i++)
                {
                    CurrentItem = item;
                    Text = CurrentItem.Text;
                }
            }
        }

        protected ListBoxItem CreateListBoxItem(string title)
        {
            ListBoxItem listBoxItem = new ListBoxItem()
            {
                Text = title
            };

            listBoxItem.MouseEnter += new EventHandler(listBoxItem_MouseEnter);
            listBoxItem.MouseLeave += UtilsComboBox.listBoxItem_MouseLeave;
            listBoxItem.MouseUp += new MouseEventHandler(listBoxItem_MouseUp);
            listBoxItem.GotFocus += ListBoxItemOnGotFocus;

            return listBoxItem;
        }

        /// <summary>
        /// Keyboard focus on an item makes it current and moves the highlight to it.
        /// </summary>
        private void ListBoxItemOnGotFocus(object sender, EventArgs e)
        {
            var item = (sender as ListBoxItem);
            listBoxItem_MouseEnter(item, null);
            UtilsComboBox.listBoxItem_MouseLeave(CurrentItem, null);
            CurrentItem = (sender as ListBoxItem);
        }

        /// <summary>
        /// Resizes the list only once after items were added, then clears the flag.
        /// </summary>
        public override void RefreshToolStripIfIsNewItemAdded()
        {
            if (IsNewItemAdded)
            {
                RefreshToolStrip();
                IsNewItemAdded = false;
            }
        }

        /// <summary>
        /// A visible popup is hidden while the list is resized and then shown again.
        /// </summary>
        private void RefreshToolStrip()
        {
            if (ToolStrip.Visible)
            {
                ToolStrip.Visible = false;
                SetSizeListBoxAdv();
                ToolStrip.Visible = true;
            }
            else
            {
                SetSizeListBoxAdv();
            }
        }

        /// <summary>
        /// Highlights the current item as the popup opens.
        /// </summary>
        protected void ToolStrip_Opening(object sender, CancelEventArgs e)
        {
            if (CurrentItem != null)
            {
                listBoxItem_MouseEnter(CurrentItem, null);
            }
        }

        private void listBoxItem_MouseUp(object sender, MouseEventArgs e)
        {
            UtilsComboBox.listBoxItem_MouseLeave(CurrentItem, null);
            CurrentItem = sender as ListBoxItem;
            ToolStrip.Close();
        }

        /// <summary>
        /// Clears the current item's highlight before highlighting the hovered one, so only one
        /// item is coloured at a time.
        /// </summary>
        private void listBoxItem_MouseEnter(object sender, EventArgs e)
        {
            UtilsComboBox.listBoxItem_MouseLeave(CurrentItem, null);
            UtilsComboBox.listBoxItem_MouseEnter(sender, e);
        }

        /// <summary>
        /// Inside a GridPanelProjectGoals, Enter first moves focus to the panel, and then the key
        /// is processed as usual.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Parent is GridPanelProjectGoals && keyData == Keys.Return && !Parent.Focused)
                Parent.Focus();
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
