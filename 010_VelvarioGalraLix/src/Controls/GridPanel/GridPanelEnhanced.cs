using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>
    /// A grid panel whose editable cells can be changed. A double click, F2, Enter or a typed
    /// character opens the column's editor over the selected cell; Enter or leaving the editor
    /// sets the text, Escape drops it. BeforeCellChange may cancel a change; AfterCellChange
    /// follows each change made. A change in an empty row below the items adds rows up to it.
    /// </summary>
    public class GridPanelEnhanced : GridPanel
    {
        private Control m_EditControl;
        private Point m_EditedCell;
        private bool m_Committing;

        public event CellChangeEventHandler BeforeCellChange;
        public event CellChangeEventHandler AfterCellChange;

        /// <summary>Raised when an entry is picked in the editor of a ComboBoxTouch column.</summary>
        public event ComboBoxTouchValueChangedEventHandler ComboBoxTouchValueWasChanged;

        /// <summary>The editor open over a cell, or null.</summary>
        public Control EditControl
        {
            get { return m_EditControl; }
        }

        /// <summary>
        /// Sets the text of the open editor into its cell. Returns false when no editor is open
        /// or the change was cancelled, in which case the editor stays open. With a row of 0 or
        /// more, that row is selected afterwards.
        /// </summary>
        public bool ValidatingAndSettingValueFromEditControl(int nextRow)
        {
            if (m_EditControl == null || m_Committing)
            {
                return false;
            }

            m_Committing = true;
            try
            {
                if (!SetCellValue(m_EditedCell.X, m_EditedCell.Y, m_EditControl.Text))
                {
                    return false;
                }
                RemoveEditControl();
                if (nextRow >= 0)
                {
                    SelectedCellPoint = new Point(m_EditedCell.X, Math.Min(nextRow, RowCount - 1));
                    SetvScrollBarValueIfTheCellIsHidden();
                }
                return true;
            }
            finally
            {
                m_Committing = false;
            }
        }

        /// <summary>Closes the editor without setting its text.</summary>
        public void RemoveEditControl()
        {
            if (m_EditControl == null)
            {
                return;
            }
            Control editControl = m_EditControl;
            m_EditControl = null;
            Controls.Remove(editControl);
            editControl.Dispose();
            Focus();
            Invalidate();
        }

        /// <summary>
        /// Changes a cell as an edit does: BeforeCellChange may cancel it; the rows missing up to
        /// the cell's row are added; AfterCellChange follows.
        /// </summary>
        protected bool SetCellValue(int column, int row, string value)
        {
            GridItem item = Items?[row];
            string oldValue = item == null ? string.Empty : item[column] ?? string.Empty;
            GridCell cell = new GridCell(column, row, value, oldValue);
            GridCellEventArgs eventArgs = new GridCellEventArgs();

            BeforeCellChange?.Invoke(cell, eventArgs);
            if (eventArgs.Cancel)
            {
                return false;
            }

            if (Items == null)
            {
                Items = new InfoItems();
            }
            while (Items.Count <= row)
            {
                Items.Add(new InfoItem());
            }
            Items[row][column] = value;

            AfterCellChange?.Invoke(cell, eventArgs);
            Invalidate();
            return true;
        }

        /// <summary>Del removes the selected item.</summary>
        protected virtual void DeleteSelectedRow()
        {
            if (Items != null && SelectedIndex >= 0 && SelectedIndex < Items.Count)
            {
                Items.RemoveAt(SelectedIndex);
                Invalidate();
            }
        }

        private bool CanEdit(int column, int row)
        {
            if (IsDisabled || !Enabled || !ColumnExists(column) || row < 0 || row >= RowCount)
            {
                return false;
            }
            GridColumn gridColumn = Header.Columns[column];
            if (!gridColumn.IsEditable || gridColumn.Width <= 0 || gridColumn.ControlType == ColumnControlType.Image)
            {
                return false;
            }
            // An empty row below the items takes only the columns that may start a row.
            return Items?[row] != null || gridColumn.CanBeTheFirstModifier || gridColumn.ControlType == ColumnControlType.ComboBoxTouch;
        }

        /// <summary>
        /// Opens the editor of the selected cell. A check box cell is toggled at once instead.
        /// </summary>
        protected void ShowEditControl(string initialText)
        {
            int column = SelectedHeader;
            int row = SelectedIndex;
            if (m_EditControl != null || !CanEdit(column, row))
            {
                return;
            }

            GridColumn gridColumn = Header.Columns[column];
            string value = Items?[row]?[column] ?? string.Empty;

            if (gridColumn.ControlType == ColumnControlType.CheckBox)
            {
                SetCellValue(column, row, string.IsNullOrEmpty(value) ? "✓" : string.Empty);
                return;
            }

            SetvScrollBarValueIfTheCellIsHidden();
            Rectangle bounds = GetCellBounds(column, row);
            if (bounds.IsEmpty)
            {
                return;
            }

            m_EditedCell = new Point(column, row);
            m_EditControl = CreateEditControl(gridColumn, value, row);
            m_EditControl.Bounds = bounds;
            m_EditControl.Font = Font;
            if (initialText != null)
            {
                m_EditControl.Text = initialText;
            }
            m_EditControl.KeyDown += EditControl_KeyDown;
            m_EditControl.Leave += EditControl_Leave;
            Controls.Add(m_EditControl);
            m_EditControl.BringToFront();
            m_EditControl.Focus();
            TextBox textBox = m_EditControl as TextBox;
            if (textBox != null && initialText != null)
            {
                textBox.SelectionStart = textBox.TextLength;
            }
        }

        private Control CreateEditControl(GridColumn gridColumn, string value, int row)
        {
            switch (gridColumn.ControlType)
            {
                case ColumnControlType.ComboBoxTouch:
                    ComboBoxTouch comboBox = new ComboBoxTouch { DropDownStyle = ComboBoxStyle.DropDownList };
                    IEnumerable entries = gridColumn.ControlInformation as IEnumerable;
                    if (entries != null && !(entries is string))
                    {
                        foreach (object entry in entries)
                        {
                            comboBox.Items.Add(entry);
                        }
                    }
                    comboBox.SelectedIndex = comboBox.FindStringExact(value);
                    comboBox.SelectionChangeCommitted += (sender, e) => ComboBox_SelectionChangeCommitted(comboBox, row);
                    return comboBox;
                case ColumnControlType.DateTimePicker:
                    return new TalvaDor.HDatePicker { Text = value };
                default:
                    return new TextBox { BorderStyle = BorderStyle.FixedSingle, Text = value };
            }
        }

        /// <summary>
        /// The entry picked goes into the cell when its row exists; ComboBoxTouchValueWasChanged
        /// follows either way, so its handler can fill or add the row.
        /// </summary>
        private void ComboBox_SelectionChangeCommitted(ComboBoxTouch comboBox, int row)
        {
            int column = m_EditedCell.X;
            int selectedIndex = comboBox.SelectedIndex;
            string text = comboBox.Text;
            RemoveEditControl();
            if (selectedIndex < 0)
            {
                return;
            }

            if (Items?[row] != null)
            {
                if (!SetCellValue(column, row, text))
                {
                    return;
                }
            }
            ComboBoxTouchValueWasChanged?.Invoke(new GridCell(column, row, text, string.Empty), selectedIndex);
            Invalidate();
        }

        private void EditControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                ValidatingAndSettingValueFromEditControl(m_EditedCell.Y + 1);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                RemoveEditControl();
            }
        }

        private void EditControl_Leave(object sender, EventArgs e)
        {
            if (sender == m_EditControl && !(m_EditControl is ComboBoxTouch))
            {
                ValidatingAndSettingValueFromEditControl(-1);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ShowEditControl(null);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (m_EditControl != null && !ValidatingAndSettingValueFromEditControl(-1))
            {
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                case Keys.Enter:
                    e.Handled = true;
                    ShowEditControl(null);
                    return;
                case Keys.Delete:
                    if (!IsDisabled && Enabled)
                    {
                        e.Handled = true;
                        DeleteSelectedRow();
                    }
                    return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>A character typed on the grid starts an edit with it.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                ShowEditControl(e.KeyChar.ToString());
            }
        }
    }
}
