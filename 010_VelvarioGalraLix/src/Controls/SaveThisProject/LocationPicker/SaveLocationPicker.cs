/*
 * A combo-like control. A LocationPickerItemView in title mode shows the selected folder, and
 * pressing it toggles a ToolStripDropDown that holds a LocationsToolStrip listing Items. Selecting
 * a row updates the title and closes the drop-down, and the "more locations" button is forwarded
 * through MoreLocationsSelected. Items and the control's size must be set before
 * InitializeUiElements, because the title view, the drop-down and the list are sized from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Velvario.GalraLix.src.Utils.SaveThisProject;

namespace Velvario.GalraLix.src.Controls.SaveThisProject.LocationPicker
{
    public class SaveLocationPicker : UserControl
    {
        public List<RecentFolderItem> Items { get; set; }
        /// <summary>
        /// This stays null until a row or the default item has been selected.
        /// </summary>
        public RecentFolderItem SelectedItem => _toolStripContent.LocationsList.SelectedItem;

        public Action MoreLocationsSelected;
        public Action ItemWasSelected;

        private DateTime _toolStripDropDown_CloseTime = DateTime.MinValue;
        private bool _toolStripDropDownIsOpened;

        private IContainer components;

        private LocationPickerItemView _titleView = new LocationPickerItemView();
        
        private readonly ToolStripDropDown _toolStripDropDown = new ToolStripDropDown();
        private LocationsToolStrip _toolStripContent;

        public SaveLocationPicker(List<RecentFolderItem> items) 
        {
            this.Items = items;
        }

        public void InitializeUiElements()
        {
            InitializeComponent();
            InitializeToolStripDropDown();
            
            _titleView.ShowDropDown += () => {
                ToggleToolStripDropDown();
            };
        }

        private void InitializeToolStripDropDown()
        {
            _toolStripDropDown.Margin = new Padding(0);
            _toolStripDropDown.Padding = new Padding(0);
            _toolStripDropDown.AutoClose = true;
            // One close is cancelled after a row has opened its own set-default drop-down, so the
            // list stays up beside it; the flag is then rearmed.
            _toolStripDropDown.Closing += (object sender, ToolStripDropDownClosingEventArgs args) => {
                if (!_toolStripContent.LocationsList.ShouldClosePopover)
                {
                    args.Cancel = true;
                    _toolStripContent.LocationsList.ShouldClosePopover = true;
                }
            };
            _toolStripDropDown.Opened += M_ToolStripDropDown_Opened;
            _toolStripDropDown.Closed += M_ToolStripDropDown_Closed;
            // Width comes from the picker, and height comes from the row count, so both are fixed
            // at this point.
            _toolStripDropDown.Width = Width;
            _toolStripDropDown.Height = GetToolStripHeight();

            _toolStripContent = new LocationsToolStrip();
            _toolStripContent.LocationsList.MoreLocationsSelected += () => {
                MoreLocationsSelected?.Invoke();
            };
            // Any selection, by a press or through SelectDefaultLocationItem, redraws the title
            // from the selected item and closes the list.
            _toolStripContent.LocationsList.UpdateTitle += () => {
                _titleView.SetViewDetails(_toolStripContent.LocationsList.SelectedItem);
                _toolStripDropDown.Close();
            };
            // When a row's own drop-down closes, the list closes too.
            _toolStripContent.LocationsList.CloseOtherDropDowns += () => {
                _toolStripDropDown.Close();
            };
            // The host is sized before Items is assigned, because that assignment builds the rows
            // and the button at the list's width.
            _toolStripContent.Width = Width;
            _toolStripContent.Height = GetToolStripHeight();
            _toolStripContent.Items = Items;
            _toolStripDropDown.Items.Clear();
            _toolStripDropDown.Items.Add(_toolStripContent);
        }

        /// <summary>
        /// This must match LocationsList's layout: 60 pixels per row plus 30 for the button, so 4
        /// items give 270.
        /// </summary>
        private int GetToolStripHeight()
        {
            return Items.Count * 60 + 30;
        }

        private void M_ToolStripDropDown_Opened(object sender, EventArgs e)
        {
            _toolStripDropDownIsOpened = true;
            _toolStripContent.Focus();
        }

        public void SelectDefaultLocationItem()
        {
            _toolStripContent.LocationsList.SelectDefaultLocationItem();
            _titleView.SetViewDetails(_toolStripContent.LocationsList.SelectedItem);
        }

        private void M_ToolStripDropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            _toolStripDropDown_CloseTime = DateTime.Now;
            _toolStripDropDownIsOpened = false;
        }

        public void CloseToolStrip()
        {
            _toolStripDropDown.Close();
        }

        /// <summary>
        /// Works the same way as a row's toggle: close the list if it is open, otherwise open it
        /// directly below the control unless it closed less than 100 ms ago.
        /// </summary>
        private void ToggleToolStripDropDown()
        {
            if (_toolStripDropDownIsOpened)
            {
                _toolStripDropDown.Close();
                return;
            }

            if ((DateTime.Now - _toolStripDropDown_CloseTime).TotalMilliseconds > 100)
            {
                _toolStripDropDown.Show(this, 0, Height);
            }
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
            _titleView.Location = new System.Drawing.Point(0, 0);
            _titleView.Size = new System.Drawing.Size(Width, Height);
            _titleView.IsForTitle = true;
            _titleView.InitializeUiElements();
            Controls.Add(_titleView);

            AutoScaleMode = AutoScaleMode.Dpi;
            BorderStyle = BorderStyle.FixedSingle;
        }

        #endregion
    }
}
