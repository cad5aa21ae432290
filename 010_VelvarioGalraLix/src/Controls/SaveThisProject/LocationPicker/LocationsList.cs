/*
 * Lays out one LocationPickerItemView per RecentFolderItem as 60-pixel rows, followed by a
 * 30-pixel "more locations" button, and keeps the current selection. Row callbacks come back here.
 * A left press sets SelectedItem and SelectedIndex and raises UpdateTitle and then
 * ItemWasSelected. Set-default moves the default flag to that row and records it through
 * Global.Settings. Opening a row's drop-down clears ShouldClosePopover. Items must be assigned
 * before ConstructList, and the list rebuilt after Items changes, because each row holds an index
 * into Items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velvario.GalraLix.src.Utils.SaveThisProject;

namespace Velvario.GalraLix.src.Controls.SaveThisProject.LocationPicker
{
    public class LocationsList : UserControl
    {
        public List<RecentFolderItem> Items { get; set; }
        public RecentFolderItem SelectedItem { get; private set; }
        public int SelectedIndex { get; private set; }

        /// <summary>
        /// Row and button heights. With 3 items the rows start at y 0, 60 and 120, and the button
        /// at 180, for 210 pixels in all.
        /// </summary>
        private int _pickerItemHeight = 60;
        private int _moreLocationsHeight = 30;


        public Action MoreLocationsSelected;
        public Action ItemWasSelected;

        private Button moreLocationsButton = new Button();

        public Action UpdateTitle;
        /// <summary>
        /// Read by the enclosing drop-down: while this is false, its next close is cancelled and
        /// the flag is set back to true.
        /// </summary>
        public bool ShouldClosePopover = true;
        public Action CloseOtherDropDowns;

        private IContainer components;

        public LocationsList()
        {
            InitializeComponent();
        }

        public LocationsList(List<RecentFolderItem> items)
        {
            InitializeComponent();
            Items = items;
        }

        /// <summary>
        /// Rows are added first and in order, then the button, so Controls[i] is the view for
        /// Items[i]; UnsetRecentFolder depends on this. With an empty Items only the button is
        /// added, at y 0.
        /// </summary>
        public void ConstructList()
        {
            Controls.Clear();

            for (var i = 0; i < Items.Count; i++)
            {
                var itemView = GetPickerItemView(i);
                Controls.Add(itemView);
            }

            InitMoreLocationsButton();

            Controls.Add(moreLocationsButton);
        }

        /// <summary>
        /// The view's Size is set before InitializeUiElements because its children are sized from
        /// it. Every row gets the left border, and every row but the last gets the bottom one.
        /// </summary>
        private LocationPickerItemView GetPickerItemView(int row)
        {
            var item = Items[row];
            var itemView = new LocationPickerItemView();

            itemView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            itemView.Location = new Point(0, row * _pickerItemHeight);
            itemView.Size = new Size(Width, _pickerItemHeight);
            itemView.InitializeUiElements();

            itemView.IsForDefaultLocation = item.IsDefaultLocation;
            itemView.IsForTitle = false;
            itemView.ShouldAddVerticalBorder = true;

            if (row != Items.Count - 1)
            {
                itemView.ShouldAddHorizontalBorder = true;
            }

            itemView.RecentFolderIndex = row;
            itemView.SetViewDetails(item);
            
            itemView.ItemSelected += (rowIndex) =>
            {
                SetSelectedItem(rowIndex);
                ItemWasSelected?.Invoke();
            };
            itemView.OnSetDefaultLocation += (rowIndex) => {
                SetDefaultFolder(itemView, rowIndex);
            };
            itemView.DefaultLocationDropDownWasShown += () => {
                ShouldClosePopover = false;
            };

            itemView.CloseOtherDropDowns += () => {
                CloseOtherDropDowns?.Invoke();
            };

            return itemView;
        }

        private void InitMoreLocationsButton()
        {
            // The button sits just below the last row and spans the list's current width; its text
            // is the localized label followed by an arrow.
            moreLocationsButton.Location = new Point(0, Items.Count * _pickerItemHeight);
            moreLocationsButton.Size = new Size(Width, _moreLocationsHeight);
            moreLocationsButton.BackColor = Color.White;
            moreLocationsButton.TextAlign = ContentAlignment.MiddleLeft;
            moreLocationsButton.Text = Global.lang.ValueForKey("kSaveAs_MoreLocations") + " →";
            moreLocationsButton.Click += (object sender, EventArgs eventArgs) =>
            {
                MoreLocationsSelected?.Invoke();
            };
        }

        /// <summary>
        /// index must lie within Items. UpdateTitle lets the owner redraw its title from
        /// SelectedItem.
        /// </summary>
        private void SetSelectedItem(int index)
        {
            SelectedItem = Items[index];
            SelectedIndex = index;
            UpdateTitle?.Invoke();
        }

        public void SelectItem(int index)
        {
            SetSelectedItem(index);
        }

        /// <summary>
        /// Selects the first item marked as default. If none is marked, the selection and the title
        /// stay unchanged.
        /// </summary>
        public void SelectDefaultLocationItem()
        {
            for (var i = 0; i < Items.Count; i++)
            {
                var item = Items[i];

                if (item.IsDefaultLocation)
                {
                    SelectItem(i);
                    break;
                }
            }
        }

        /// <summary>
        /// The old default is cleared first, so SelectDefaultLocationItem then finds the new one.
        /// That selection also raises UpdateTitle.
        /// </summary>
        private void SetDefaultFolder(LocationPickerItemView itemView, int rowIndex)
        {
            UnsetRecentFolder();

            Items[rowIndex].IsDefaultLocation = true;
            itemView.IsForDefaultLocation = true;
            Global.Settings.AddFolder(Items[rowIndex]);

            SelectDefaultLocationItem();
        }

        private void UnsetRecentFolder()
        {
            // control counts rows in step with Items, relying on the order from ConstructList to
            // reach each item's view.
            int control = 0;
            foreach (var item in Items)
            {
                if (item.IsDefaultLocation)
                {
                    item.IsDefaultLocation = false;
                    ((LocationPickerItemView)Controls[control]).IsForDefaultLocation = false;
                    Global.Settings.ReplaceRecentFolder(item);
                }
                control++;
            }
        }

        private string GetFolderName(string folderPath)
        {
            if (folderPath.EndsWith("/"))
            {
                folderPath = folderPath.Remove(folderPath.Length - 1);
            }
            return folderPath.Substring(folderPath.LastIndexOf("/") + 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            moreLocationsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            moreLocationsButton.Font = new Font("Microsoft Sans Serif", 8.25F);
            moreLocationsButton.Location = new Point(0, 226);
            moreLocationsButton.Name = "moreLocationsButton";
            moreLocationsButton.Size = new Size(354, 34);
            moreLocationsButton.TabIndex = 1;
            moreLocationsButton.TabStop = false;
            moreLocationsButton.Text = "More Locations";
            moreLocationsButton.UseVisualStyleBackColor = true;
            moreLocationsButton.BackColor = Color.White;
            moreLocationsButton.FlatStyle = FlatStyle.Flat;
            AutoScaleMode = AutoScaleMode.Dpi;
        }

        #endregion
    }
}
