/*
 * Edits a list of holidays in a grid of five columns: a blank leading column, then name, start,
 * finish and a yearly check box. Initialize builds the columns from the stored widths and fills
 * one row per holiday. The width setters store a value for the next Initialize and also resize a
 * column that already exists. GetHolidays turns each named row back into a Holiday, reading dates
 * with the current culture and treating any text in the check box cell as yearly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using UPSClient_PCL.Models.TemplateOptions;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>
    /// The holidays of the global settings or of a team member: name, start, finish and whether
    /// the holiday comes back each year. The rows typed in become the holidays GetHolidays
    /// returns.
    /// </summary>
    public class GridPanelGlobalHolidays : GridPanelEnhanced
    {
        /// <summary>
        /// The least number of rows an editable grid offers, leaving blank rows where new holidays
        /// can be typed.
        /// </summary>
        private const int HolidayRows = 10;

        private int m_FirstColumnWidth = 25;
        private int m_NameColumnWidth = 200;
        private int m_StartColumnWidth = 100;
        private int m_FinishColumnWidth = 100;
        private int m_YearlyColumnWidth = 60;

        public int FirstColumnWidth
        {
            // Before Initialize the header may not exist yet; only the stored width changes then,
            // and SetColumnWidth skips the header.
            set { m_FirstColumnWidth = value; SetColumnWidth(0, value); }
        }

        public int NameColumnWidth
        {
            set { m_NameColumnWidth = value; SetColumnWidth((int)ColumnHoliday.Name, value); }
        }

        public int StartColumnWidth
        {
            set { m_StartColumnWidth = value; SetColumnWidth((int)ColumnHoliday.StartDate, value); }
        }

        public int FinishColumnWidth
        {
            set { m_FinishColumnWidth = value; SetColumnWidth((int)ColumnHoliday.FinishDate, value); }
        }

        public int YearlyColumnWidth
        {
            set { m_YearlyColumnWidth = value; SetColumnWidth((int)ColumnHoliday.Yearly, value); }
        }

        public void Initialize(List<Holiday> holidays, bool isEditable)
        {
            Header = new Header();
            AddColumn(new GridColumn(m_FirstColumnWidth, ""));
            // Name, start and finish may start a new holiday in an empty row; the yearly column
            // lacks CanBeTheFirstModifier, so the base refuses to edit it until the row has an
            // item.
            AddColumn(new GridColumn(m_NameColumnWidth, Global.lang.ValueForKey("kCalendar_Name"), isEditable) { ControlType = ColumnControlType.TextBox, CanBeTheFirstModifier = true });
            AddColumn(new GridColumn(m_StartColumnWidth, Global.lang.ValueForKey("kCalendar_Start"), isEditable) { ControlType = ColumnControlType.DateTimePicker, CanBeTheFirstModifier = true });
            AddColumn(new GridColumn(m_FinishColumnWidth, Global.lang.ValueForKey("kCalendar_Finish"), isEditable) { ControlType = ColumnControlType.DateTimePicker, CanBeTheFirstModifier = true });
            AddColumn(new GridColumn(m_YearlyColumnWidth, Global.lang.ValueForKey("kHoliday_Yearly"), isEditable) { ControlType = ColumnControlType.CheckBox });
            ColumnKey = (int)ColumnHoliday.Name;

            InfoItems items = new InfoItems();
            if (holidays != null)
            {
                foreach (Holiday holiday in holidays)
                {
                    items.Add(new InfoItem(holiday));
                }
            }
            // Editable grids get at least HolidayRows rows and always one more than the holidays:
            // 3 holidays give 10 rows, 12 give 13. A read-only grid shows exactly the holidays.
            RowMaxCount = isEditable ? Math.Max(items.Count + 1, HolidayRows) : items.Count;
            Items = items;
            // The first row's name cell starts selected.
            SelectedCellPoint = new System.Drawing.Point(ColumnKey, 0);
        }

        /// <summary>
        /// One holiday per named row; a date that cannot be read is left at its default.
        /// </summary>
        public List<Holiday> GetHolidays()
        {
            List<Holiday> holidays = new List<Holiday>();
            if (Items == null)
            {
                return holidays;
            }

            foreach (GridItem item in Items)
            {
                string name = item[(int)ColumnHoliday.Name];
                // A row without a name is dropped even when its dates are filled.
                if (string.IsNullOrWhiteSpace(name))
                {
                    continue;
                }
                holidays.Add(new Holiday
                {
                    Name = name,
                    Start = ParseDate(item[(int)ColumnHoliday.StartDate]),
                    Finish = ParseDate(item[(int)ColumnHoliday.FinishDate]),
                    Yearly = !string.IsNullOrEmpty(item[(int)ColumnHoliday.Yearly])
                });
            }
            return holidays;
        }

        /// <summary>Removes the selected holiday.</summary>
        public void DeleteRow()
        {
            // The editor is closed without committing before the row is removed, so its text is
            // not set into a row that has moved.
            RemoveEditControl();
            DeleteSelectedRow();
        }

        private static DateTime ParseDate(string text)
        {
            DateTime date;
            // Empty or unreadable text gives DateTime.MinValue instead of an error. The current
            // culture decides the field order, so "03/04" can read day-first or month-first.
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date : default(DateTime);
        }

        private void SetColumnWidth(int column, int width)
        {
            // Guards against a call before Initialize, when Header is null, and against a column
            // index past the columns built.
            if (Header != null && column < Header.Columns.Count)
            {
                Header.Columns[column].Width = width;
                Invalidate();
            }
        }
    }
}
