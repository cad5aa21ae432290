/*
 * Edits a calendar's work weeks in a grid with name, start and finish columns. Initialize stores
 * the parent dialog and the calendar, builds the columns and fills the rows: a fixed default row
 * first, then one row per work week with that week kept in the row's Tag. Before a date cell is
 * committed, BeforeCellChange checks its range and whether it parses, and can cancel the change.
 * After a commit, AfterCellChange writes the value into the tagged work week, creating one for a
 * row with no Tag, and raises WorkWeekChanged. Both handlers use ParseEnteredDate, so they agree
 * on which text counts as a date.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Velvario.GlobalTemplate.Standard;
using TalvaDor;
using Velvario.GalraLix.Forms;
using ValdeTra.Mpp;
using ValdeTra.support.Validators;

namespace Velvario.GalraLix.Controls.GridPanel
{
    internal class GridPanelWorkWeeks : GridPanelEnhanced
    {
        /// <summary>
        /// Raised with this grid as the argument whenever AfterCellChange changes a work week's
        /// name or dates, including when it adds a new week to the calendar.
        /// </summary>
        public event ChangedEventHandler WorkWeekChanged;
        /// <summary>
        /// Raised in place of removing a row when the base grid asks to delete the selected row.
        /// </summary>
        public event ChangedEventHandler DeleteByDelKeyPress;

        /// <summary>
        /// Dialog that supplies the default start and finish dates for new rows; its DialogResult
        /// is reset when validation throws.
        /// </summary>
        private ChangeWorkingTime _mParentDialog;
        /// <summary>
        /// Calendar that owns the edited work weeks; new weeks are added to it, and
        /// InitializeCellValues replaces it.
        /// </summary>
        private MPXCalendar _mCalendar;

        private DateValidator _mValidator;

        /// <summary>
        /// Must run before the grid is used, because the handlers below read the dialog, calendar
        /// and validator stored here. Columns are built before rows so each row's values line up
        /// with columns 0 to 3; at most 20 rows are allowed and 9 are shown at once.
        /// </summary>
        public void Initialize(MPXCalendar calendar, ChangeWorkingTime dialog, bool isEditable) 
        {
            _mParentDialog = dialog;
            _mCalendar = calendar;
            _mValidator = new DateValidator(Global.lang);

            InitializeColumns(isEditable);

            ColumnKey = 1;
            RowMaxCount = 20;
            VisibleRows = 9;
            InitializeCellValues(calendar);

            BeforeCellChange += GridPanelWorkWeeks_BeforeCellChange;
            AfterCellChange += GridPanelWorkWeeks_AfterCellChange;

            // Empty handlers let these events be raised directly, with no null check, even when
            // nobody subscribes.
            WorkWeekChanged += delegate { };
            SelectedCellChange += delegate { };
            DeleteByDelKeyPress += delegate { };

            // set control focused
            SelectedCellPoint = new Point(1, 0);
            Focus();
        }

        /// <summary>
        /// Column 0 is a 25-wide column with no label. Columns 1 to 3 hold name, start and finish,
        /// which match the value indices InfoItem fills for a work week, and each of them is passed
        /// isEditable.
        /// </summary>
        private void InitializeColumns(bool isEditable)
        {
            string name = Global.app.Lang.ValueForKey("kCalendar_Name");
            string start = Global.app.Lang.ValueForKey("kCalendar_Start");
            string finish = Global.app.Lang.ValueForKey("kCalendar_Finish");

            Header = new Header();
            AddColumn(new GridColumn(25, ""));
            AddColumn(new GridColumn(215, name, isEditable) { ControlType = ColumnControlType.TextBox, CanBeTheFirstModifier = true });
            AddColumn(new GridColumn(119, start, isEditable) { ControlType = ColumnControlType.DateTimePicker, CanBeTheFirstModifier = true});
            AddColumn(new GridColumn(108, finish, isEditable) { ControlType = ColumnControlType.DateTimePicker, CanBeTheFirstModifier = true});
        }

        /// <summary>
        /// Rebuilds every row from the given calendar. Row 0 is the default row; it is made from
        /// three strings so they land in columns 1 to 3, and it carries no Tag. Each following row
        /// wraps one work week and holds it as its Tag.
        /// </summary>
        internal void InitializeCellValues(MPXCalendar calendar)
        {
            _mCalendar = calendar;
            var infoitems = new InfoItems();
            
            string mDefault = "[" + Global.app.Lang.ValueForKey("kDefault") + "]";
            string notAvailable = Global.app.Lang.ValueForKey("kDate_NotAvailable");

            infoitems.Add(new InfoItem(new[] { mDefault, notAvailable, notAvailable }));

            foreach (MPXCalendarWorkWeek workWeek in calendar.WorkWeeks)
            {
                var item = new InfoItem(workWeek);
                infoitems.Add(item);
            }

            Items = infoitems;
        }

        /// <summary>
        /// Only start and finish cells (columns 2 and 3) are checked; the name column passes
        /// straight through. Cancelling the event keeps the cell's old value.
        /// </summary>
        private void GridPanelWorkWeeks_BeforeCellChange(GridCell cell, GridCellEventArgs eventArgs)
        {
            if (cell.Column != 2 && cell.Column != 3)
                return;

            try
            {
                // A date outside the range allowed for the open project file cancels the change
                // here without a message.
                if (!_mValidator.DateIsInRange(cell.Value, Global.app.mFile, false, false))
                {
                    eventArgs.Cancel = true;
                }
            }
            catch (Exception exc)
            {
                // Keeps the parent dialog open after the validator throws, then shows the
                // exception text and returns focus to the editor.
                _mParentDialog.DialogResult = System.Windows.Forms.DialogResult.None;
                HMessageBox.Show(exc.Message, Global.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                EditControl.Focus();
                eventArgs.Cancel = true;
            }

            // check if date is valid
            if (string.IsNullOrEmpty(cell.Value) || cell.Value == cell.OldValue || ParseEnteredDate(cell.Value) != DateTime.MinValue)
                return;

            // Reached only when the text is non-empty, differs from the old value and
            // ParseEnteredDate returns DateTime.MinValue, the value it gives for text it cannot
            // read. The edit is then refused with a message.
            HMessageBox.Show(Global.app.Lang.ValueForKey("kRecurring_Invalid_Yearly_Day"), Global.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            eventArgs.Cancel = true;
        }

        /// <summary>
        /// Applies a committed cell to the row's work week. Any row whose Tag is null has no week
        /// yet, so the first edit in any column creates one with addCalendarWorkWeek(-1) and stores
        /// it in the Tag; later edits update that same object. WorkWeekChanged fires only when
        /// something actually changed.
        /// </summary>
        private void GridPanelWorkWeeks_AfterCellChange(GridCell cell, GridCellEventArgs eventArgs)
        {
            MPXCalendarWorkWeek workWeek;
            bool wasEdited = false;
            DateTime nowDate;

            switch (cell.Column)
            {
                case 1:     // name
                    
                    // For a row with no week yet, the dates default to the dialog's start and
                    // finish, or to today when the dialog gives none. They are written into
                    // columns 2 and 3 as short date strings.
                    if (((InfoItem)Items[cell.Row]).Tag == null)
                    {
                        var date = _mParentDialog.GetStartDate();
                        nowDate = date.HasValue ? date.GetValueOrDefault() : DateTime.Now;
                        Items[cell.Row][cell.Column + 1] = nowDate.ToShortDateString();

                        date = _mParentDialog.GetFinishDate();
                        DateTime toDate = date.HasValue ? date.GetValueOrDefault() : DateTime.Now;
                        Items[cell.Row][cell.Column + 2] = toDate.ToShortDateString();

                        workWeek = _mCalendar.addCalendarWorkWeek(-1);
                        workWeek.FromDate = nowDate;
                        workWeek.ToDate = toDate;
                        workWeek.Name = cell.Value;
                        ((InfoItem)Items[cell.Row]).Tag = workWeek;
                        wasEdited = true;
                    }
                    else
                    {
                        workWeek = (MPXCalendarWorkWeek)((InfoItem)Items[cell.Row]).Tag;
                        if (cell.Value != workWeek.Name)
                        {
                            workWeek.Name = cell.Value;
                            wasEdited = true;
                        }
                    }

                    if (wasEdited)
                    {
                        // Writes the stored name back so the cell shows what the work week now
                        // holds.
                        Items[cell.Row][cell.Column] = workWeek.Name;
                        WorkWeekChanged(this);
                    }
                
                    break;

                case 2:     // start
                    // Empty or unchanged text leaves the row as it is and returns without raising
                    // an event.
                    if (string.IsNullOrEmpty(cell.Value) || cell.Value == cell.OldValue)
                        return;

                    nowDate = ParseEnteredDate(cell.Value);

                    if (((InfoItem)Items[cell.Row]).Tag == null)
                    {
                        // A date typed into a row with no week yet sets both start and finish to
                        // it, so the new week begins as a single day.
                        Items[cell.Row][cell.Column + 1] = Items[cell.Row][cell.Column] = nowDate.ToShortDateString();
                        workWeek = _mCalendar.addCalendarWorkWeek(-1);
                        workWeek.FromDate = workWeek.ToDate = nowDate;
                        ((InfoItem)Items[cell.Row]).Tag = workWeek;
                        wasEdited = true;
                    }
                    else
                    {
                        workWeek = (MPXCalendarWorkWeek)((InfoItem)Items[cell.Row]).Tag;                  
                        // The raw cell text is compared with the stored start formatted as a short
                        // date; only a difference counts as an edit.
                        if (cell.Value != workWeek.FromDate.ToShortDateString())
                        {
                            Items[cell.Row][cell.Column] = nowDate.ToShortDateString();
                            workWeek.FromDate = nowDate;

                            // Keeps start no later than finish by moving finish forward: with a
                            // finish of 10 March, entering 12 March as the start makes both 12
                            // March.
                            if (DateTime.Compare(workWeek.FromDate, workWeek.ToDate) > 0)
                            {
                                workWeek.ToDate = workWeek.FromDate;
                                Items[cell.Row][cell.Column + 1] = nowDate.ToShortDateString();
                            }
                            wasEdited = true;
                        }                       
                    }
                    if (wasEdited)
                    {
                        WorkWeekChanged(this);
                    }
                    break;

                case 3:     // end
                    if (string.IsNullOrEmpty(cell.Value) || cell.Value == cell.OldValue)
                        return;

                    nowDate = ParseEnteredDate(cell.Value);

                    if (((InfoItem)Items[cell.Row]).Tag == null)
                    {
                        Items[cell.Row][cell.Column - 1] = Items[cell.Row][cell.Column] = nowDate.ToShortDateString();
                        workWeek = _mCalendar.addCalendarWorkWeek(-1);
                        workWeek.ToDate = workWeek.FromDate = nowDate;
                        ((InfoItem)Items[cell.Row]).Tag = workWeek;
                        wasEdited = true;
                    }
                    else
                    {
                        workWeek = (MPXCalendarWorkWeek)((InfoItem)Items[cell.Row]).Tag;
                        if (cell.Value != workWeek.ToDate.ToShortDateString())
                        {
                            Items[cell.Row][cell.Column] = nowDate.ToShortDateString();
                            workWeek.ToDate = nowDate;

                            // Mirror of the start case: an earlier finish pulls start back. With a
                            // start of 10 March, entering 8 March as the finish makes both 8
                            // March.
                            if (DateTime.Compare(workWeek.FromDate, workWeek.ToDate) > 0)
                            {
                                workWeek.FromDate = workWeek.ToDate;
                                Items[cell.Row][cell.Column - 1] = nowDate.ToShortDateString();
                            }
                            wasEdited = true;
                        }
                    }

                    if (wasEdited)
                    {
                        WorkWeekChanged(this);
                    }
                    break;
            }
        }

        /// <summary>
        /// Overrides the base deletion, so no row is removed here; only DeleteByDelKeyPress is
        /// raised.
        /// </summary>
        protected override void DeleteSelectedRow()
        {
            DeleteByDelKeyPress(this);
        }

        /// <summary>
        /// Returns DateTime.MinValue for text it cannot turn into a date, and callers treat that
        /// value as a parse failure. The exact parse with the project's default date pattern is
        /// tried only when the active editor is an HDatePicker. Otherwise MinValue is returned
        /// unless that path throws.
        /// </summary>
        private DateTime ParseEnteredDate(string value)
        {
            var parsed_date = DateTime.MinValue;
            var mFile = Global.app.mFile;

            try
            {
                var dateFormat = mFile.OptionsViewDate.Patterns[mFile.OptionsViewDate.Default].ToString();
                if (EditControl is TalvaDor.HDatePicker)
                {
                    parsed_date = DateTime.ParseExact(value, dateFormat, System.Globalization.CultureInfo.CurrentCulture);
                }
            }
            catch
            {
                // When the exact parse throws, a general parse in the current culture is tried. If
                // that gives MinValue, one more exact parse is attempted, and its failure falls
                // through to the catch below.
                try
                {
                    parsed_date = DateTime.Parse(value);

                    if (parsed_date == DateTime.MinValue)
                    {
                        var dateFormat = mFile.OptionsViewDate.Patterns[mFile.OptionsViewDate.Default].ToString();
                        return DateTime.ParseExact(value, dateFormat, System.Globalization.CultureInfo.CurrentCulture);
                    }
                }
                catch
                {
                    // Last resort: empty text gives MinValue; any other text is read by MPPDate
                    // against the project file and its Date is returned.
                    return String.IsNullOrEmpty(value) ? DateTime.MinValue : (new MPPDate(mFile, value, false)).Date;
                }    
            }

            return parsed_date;
        }
    }
}
