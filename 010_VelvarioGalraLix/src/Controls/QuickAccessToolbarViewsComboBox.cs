/*
 * Shows the open project's views in a toolbar combo box and switches the active view when the user
 * picks or types one. RefreshViewNames rebuilds the list from Global.app.mFile.Views, then appends
 * a separator and a "More Views" entry as the last item. ComboBox_SelectedIndexChanged switches
 * views or opens the MoreViews dialog. Focus loss puts the active view back on display. The
 * ignoreSelectedIndexChanged flag stops programmatic selection changes from triggering a switch.
 * The enhanced calendar is listed under the kView_Calendar label and the other calendar under
 * kView_MSCalendar, so each handler swaps between labels and stored view names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Utils;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// Toolbar item whose hosted control is a CustomComboBox, which handles item sizing and
    /// drawing.
    /// </summary>
    public class QuickAccessToolbarViewsComboBox : ControlContainerItem
    {
        /// <summary>
        /// Width in pixels of the open drop-down list, which is wider than the 123-pixel box.
        /// </summary>
        private const int DropDownWidth = 170;
        /// <summary>
        /// Set while code changes the selection or text, so ComboBox_SelectedIndexChanged returns
        /// early instead of switching the view or opening a dialog.
        /// </summary>
        private bool ignoreSelectedIndexChanged;
        private readonly CustomComboBox comboBox = new CustomComboBox();

        public QuickAccessToolbarViewsComboBox()
        {
            Control = comboBox;
            comboBox.Font = new Font("Microsoft Sans Serif", 8.25F);
            comboBox.Location = new Point(0, 0);
            comboBox.Size = new Size(123, 22);

            comboBox.DropDownWidth = DropDownWidth;
            // Variable owner drawing lets CustomComboBox take each item's height from
            // GetComboItemSize and its drawing from OnDrawItem.
            comboBox.DrawMode = DrawMode.OwnerDrawVariable;
            comboBox.AutoCompleteMode = AutoCompleteMode.Append;
            // RefreshViewNames fills the custom source with every listed name, including views
            // hidden from the menu, so typing can complete to them.
            comboBox.AutoCompleteSource = AutoCompleteSource.CustomSource;

            comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            comboBox.LostFocus += ComboBox_LostFocus;
            comboBox.PreviewKeyDown += ComboBox_PreviewKeyDown;
        }

        /// <summary>
        /// Adds each item's height plus 6 pixels, and 5 pixels for the whole list. For example,
        /// three 26-pixel views, the 1-pixel separator and the 26-pixel More Views item give 3*32 +
        /// 7 + 32 + 5 = 140.
        /// </summary>
        private int GetDropDownHeight()
        {
            int height = 0;
            foreach (CustomComboBox.BaseItem item in comboBox.Items)
            {
                try
                {
                    height += item.ItemSize.Height + 6;
                }
                catch
                {
                    // If an item's size can't be read, 36 pixels is counted in its place.
                    height += 36;
                }
            }
            return height + 5;
        }

        /// <summary>
        /// Handles a selection made from the list. Exceptions are swallowed, so a failed switch
        /// leaves the box as it was.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ignoreSelectedIndexChanged) return;
            if (comboBox.SelectedItem == null) return;
            try
            {
                string name = ((CustomComboBox.BaseItem)comboBox.SelectedItem).Text;
                // Maps shown labels back to stored view names before the More Views test. The
                // "Calendar" label names the enhanced calendar, and the MS calendar label names
                // the plain calendar view.
                if (name == Global.app.Lang.ValueForKey("kView_Calendar"))
                {
                    name = Global.app.Lang.ValueForKey("kView_EnhancedCalendar");
                }
                else if (name == Global.app.Lang.ValueForKey("kView_MSCalendar"))
                {
                    name = Global.app.Lang.ValueForKey("kView_Calendar");
                }
                if (name == Global.app.Lang.ValueForKey("kView_MoreViews"))
                {
                    // Opens a modal MoreViews dialog on the project file, passing the current
                    // view's name.
                    MoreViews moreViews = new MoreViews(Global.app.mFile, Global.app.activeView.View.Name);
                    moreViews.ShowDialog();
                }
                else
                {
                    Global.app.SwitchToView(name, true, Tracking.SwitchViewTrigger.dropMenu);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drops whatever the user typed and shows the active view again. It applies the same
        /// calendar label swap as RefreshViewNames so the name matches a listed item.
        /// </summary>
        private void ComboBox_LostFocus(object sender, EventArgs e)
        {
            ignoreSelectedIndexChanged = true;
            try
            {
                string viewName = Global.app.activeView.View.Name;
                if (Global.app.activeView.View.EnglishName == EnglishViewNames.EnhancedCalendarName)
                {
                    viewName = Global.app.Lang.ValueForKey("kView_Calendar");
                }
                else if (Global.app.activeView.View.EnglishName == EnglishViewNames.CalendarName)
                {
                    viewName = Global.app.Lang.ValueForKey("kView_MSCalendar");
                }
                bool itemFound = false;
                foreach (CustomComboBox.BaseItem item in comboBox.Items)
                {
                    // Matches by text, ignoring case under the current culture.
                    if (item.Text.Equals(viewName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        comboBox.SelectedItem = item;
                        itemFound = true;
                        break;
                    }
                }
                // Views not shown in the menu have no item, so the selection falls to More Views
                // while the text still shows the view's name.
                if (!itemFound)
                {
                    // get the last item on the views drop-down menu, which is MoreViews menu item
                    comboBox.SelectedItem = comboBox.Items[comboBox.Items.Count - 1];
                }
                comboBox.Text = viewName;
            }
            catch
            {
            }
            // Cleared outside the try block so later selections are handled even if the update
            // threw.
            ignoreSelectedIndexChanged = false;
        }

        /// <summary>
        /// On Enter, looks up the typed text among all the project's views, ignoring case, not only
        /// those in the menu. The match is against stored view names, not the swapped calendar
        /// labels.
        /// </summary>
        private void ComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!Global.app.mppIsOpen) return;
                string key = string.Empty;
                bool isHidden = false;
                foreach (string viewName in Global.app.mFile.Views.Keys)
                {
                    if (viewName.Equals(comboBox.Text, StringComparison.InvariantCultureIgnoreCase))
                    {
                        key = viewName;
                        isHidden = !Global.app.mFile.Views[viewName].ShowInMenu;
                        break;
                    }
                }
                // Text that names no view is replaced by the active view's name, with the flag set
                // so this doesn't count as a selection.
                if (string.IsNullOrEmpty(key))
                {
                    ignoreSelectedIndexChanged = true;
                    comboBox.Text = Global.app.activeView.View.Name;
                    ignoreSelectedIndexChanged = false;
                    return;
                }
                // A switch happens only when the match is hidden from the menu and isn't already
                // active (exact-case compare). Menu views go through the selection handler
                // instead.
                if (isHidden && !key.Equals(Global.app.activeView.View.Name))
                {
                    Global.app.SwitchToView(key, true, Tracking.SwitchViewTrigger.searchReturn);
                }
            }
        }

        /// <summary>
        /// Rebuilds the list after disposing and clearing the old items. It skips the plain
        /// calendar unless ShowMSCalendarView is on, and skips the Enterprise Team Planner unless
        /// Global.Enterprise is set. Every remaining name goes into a fresh autocomplete source,
        /// but only ShowInMenu views get items. The active view's item index is recorded for
        /// selection. Exceptions are swallowed.
        /// </summary>
        public void RefreshViewNames()
        {
	        try
	        {
				foreach (CustomComboBox.BaseItem item in comboBox.Items)
	            {
	                item.Dispose();
	            }
	            comboBox.Items.Clear();
	            // Items are as wide as this toolbar item and 26 pixels high, which matches the
	            // 26-pixel icon in MoreViewsItem.
	            Size dropDownItemSize = new Size(Size.Width, 26);
	            AutoCompleteStringCollection collection = new AutoCompleteStringCollection();
	            comboBox.AutoCompleteCustomSource = collection;
	            ignoreSelectedIndexChanged = true;
	            // With no active view the name is empty, nothing matches, and More Views ends up
	            // selected.
	            string activeViewName = (Global.app.activeView != null && Global.app.activeView.View != null) ? Global.app.activeView.View.Name : string.Empty;
	            int index = -1;
	            foreach (ViewData value in Global.app.mFile.Views.Values)
	            {
	                string name = value.Name;
	                if (value.EnglishName == EnglishViewNames.CalendarName && !Global.Settings.ShowMSCalendarView)
	                {
	                    continue;
	                }
                    if (value.EnglishName == "Enterprise Team Planner" && !Global.Enterprise)
                    {
                        continue;
                    }
	                if (value.EnglishName == EnglishViewNames.EnhancedCalendarName)
	                {
	                    name = Global.app.Lang.ValueForKey("kView_Calendar");
	                }
	                else if (value.EnglishName == EnglishViewNames.CalendarName)
	                {
	                    name = Global.app.Lang.ValueForKey("kView_MSCalendar");
	                }
	                collection.Add(name);
	                if (value.ShowInMenu)
	                {
	                    CustomComboBox.ViewNameItem item = new CustomComboBox.ViewNameItem(dropDownItemSize) { Text = name };
		                comboBox.Items.Add(item);
                        if (value.Name == activeViewName)
                        {
                            // Index of the item just added, so the active view can be selected
                            // once the list is built.
                            index = comboBox.Items.Count - 1;
                        }
	                }
	            }
	            // A 1-pixel-high separator between view names and More Views.
	            comboBox.Items.Add(new CustomComboBox.SeparatorItem(new Size(Size.Width, 1)));
	            comboBox.Items.Add(new CustomComboBox.MoreViewsItem(dropDownItemSize) { Text = Global.app.Lang.ValueForKey("kView_MoreViews") });
	            // The active view has no item (hidden, skipped or missing), so More Views is
	            // selected and the view's name is shown as text.
	            if (index == -1)
	            {
		            comboBox.SelectedIndex = comboBox.Items.Count - 1;// select "More Views" item
		            comboBox.Text = activeViewName;
	            }
	            else
	            {
		            comboBox.SelectedIndex = index;
	            }
	            // Height is computed after all items are added, so the drop-down fits the whole
	            // list.
	            comboBox.DropDownHeight = GetDropDownHeight();
	            ignoreSelectedIndexChanged = false;
	            Invalidate();
	        }
	        catch
	        {
	        }
        }

        /// <summary>
        /// Clears the displayed text.
        /// </summary>
        public void RefreshAtClose()
        {
            comboBox.SelectedItem = -1;
            comboBox.Text = "";
        }

        /// <summary>
        /// Combo box whose items must all be BaseItem instances. Each item supplies its own size
        /// and drawing.
        /// </summary>
        public class CustomComboBox : ComboBoxEx
        {
            protected override Size GetComboItemSize(ComboItem item, Graphics g)
            {
                // The fixed size given when the item was built is used as its measured size.
                return (item as BaseItem).ItemSize;
            }

            protected override void OnDrawItem(DrawItemEventArgs e)
            {
                ((BaseItem)Items[e.Index]).DrawItem(e);
            }

            /// <summary>
            /// Item with a size fixed at construction and an abstract drawing method.
            /// </summary>
            public abstract class BaseItem : ComboItem
            {
                public readonly Size ItemSize;
                public abstract void DrawItem(DrawItemEventArgs e);
                public BaseItem(Size itemSize)
                {
                    ItemSize = itemSize;
                }
            }

            public class ViewNameItem : BaseItem
            {
                public ViewNameItem(Size itemSize) : base(itemSize) { }

                /// <summary>
                /// Fills the bounds pale green when selected and white otherwise. It then draws the
                /// name in black, vertically centred on one line, inset 8 pixels on each side and
                /// cut with an ellipsis if too long.
                /// </summary>
                public override void DrawItem(DrawItemEventArgs e)
                {
                    Graphics g = e.Graphics;
                    Font dropDownItemFont = new Font("Microsoft Sans Serif", 8.25F);

                    if ((e.State & DrawItemState.Selected) != 0)
                    {
                        g.FillRectangle(
                            new SolidBrush(Color.FromArgb(0xE9, 0xF4, 0xE8)), 
                            e.Bounds.X, 
                            e.Bounds.Y, 
                            e.Bounds.Width, 
                            e.Bounds.Height
                        );
                    }
                    else
                    {
                        g.FillRectangle(
                            Brushes.White, 
                            e.Bounds.X, 
                            e.Bounds.Y,
                            e.Bounds.Width, 
                            e.Bounds.Height
                        );
                    }

                    using (StringFormat stringFormat = new StringFormat())
                    {
                        stringFormat.LineAlignment = StringAlignment.Center;
                        stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                        stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                        g.DrawString(
                            Text, 
                            dropDownItemFont, 
                            Brushes.Black,
                            new RectangleF(
                                e.Bounds.X + 8, 
                                e.Bounds.Y, 
                                e.Bounds.Width - 16,
                                e.Bounds.Height
                            ),
                            stringFormat
                        );
                    }
                }
            }

            public class SeparatorItem : BaseItem
            {
                public SeparatorItem(Size itemSize) : base(itemSize) { }

                /// <summary>
                /// Draws only a light gray line across the middle of the bounds, with no background
                /// fill, so a 1-pixel item shows a single line.
                /// </summary>
                public override void DrawItem(DrawItemEventArgs e)
                {
                    Graphics g = e.Graphics;
                    int middle = e.Bounds.Y + e.Bounds.Height / 2;
                    g.DrawLine(
                        Pens.LightGray,
                        e.Bounds.X,
                        middle,
                        e.Bounds.X + e.Bounds.Width,
                        middle
                    );
                }
            }

            public class MoreViewsItem : BaseItem
            {
                public MoreViewsItem(Size itemSize) : base(itemSize) { }

                /// <summary>
                /// Uses the same background as ViewNameItem, then draws a 26x26 icon 8 pixels from
                /// the left and 3 pixels from the top.
                /// </summary>
                public override void DrawItem(DrawItemEventArgs e)
                {
                    Graphics g = e.Graphics;
                    Font dropDownItemFont = new Font("Microsoft Sans Serif", 8.25F);

                    if ((e.State & DrawItemState.Selected) != 0)
                    {
                        g.FillRectangle(
                            new SolidBrush(Color.FromArgb(0xe9, 0xf4, 0xe8)),
                            e.Bounds.X,
                            e.Bounds.Y,
                            e.Bounds.Width,
                            e.Bounds.Height
                        );
                    }
                    else
                    {
                        g.FillRectangle(
                            Brushes.White,
                            e.Bounds.X,
                            e.Bounds.Y,
                            e.Bounds.Width,
                            e.Bounds.Height
                        );
                    }
                    g.DrawImage(
                        Resources.more_views_top,
                        e.Bounds.X + 8,
                        e.Bounds.Y + 3,
                        26,
                        26
                    );
                    using (StringFormat stringFormat = new StringFormat())
                    {
                        stringFormat.LineAlignment = StringAlignment.Center;
                        stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                        stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                        // The text starts past the icon and an 8-pixel gap on each side of it.
                        // With X = 0 and width 170 it runs from 42 with width 128.
                        g.DrawString(
                            Text,
                            dropDownItemFont,
                            Brushes.Black,
                            new RectangleF(
                                e.Bounds.X + 26 + 8 + 8,
                                e.Bounds.Y,
                                e.Bounds.Width - 26 - 8 - 8,
                                e.Bounds.Height
                            ),
                            stringFormat
                        );
                    }
                }
            }
        }
    }
}
