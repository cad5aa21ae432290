using System;
using System.Globalization;
using VelvarioDrawing_PCL.PMO.WorkScheduleCalendar.Models;
using VelvarioDrawing_PCL.PseudoDrawing;
using VelvarioDrawing_PCL.PseudoInteractions;

namespace VelvarioDrawing_PCL.PMO.WorkScheduleCalendar
{
    /// <summary>
    /// A team member's work schedule for one month, drawn through the portable graphics: the
    /// month's title between arrows that change the month, the week days, and six weeks of days
    /// with the non-working ones (Saturday and Sunday) shaded. A day is selected by a click or
    /// the arrow keys; the host forwards input and paints when asked to.
    /// </summary>
    public class WorkScheduleCalendarControl
    {
        public const int TitleHeight = 24;
        public const int WeekDaysHeight = 20;
        public const int DayWidth = 32;
        public const int DayHeight = 24;

        private static readonly Color NonWorkingColor = Color.FromArgb(224, 224, 224);
        private static readonly Color SelectedColor = Color.FromArgb(64, 112, 184);
        private static readonly Color HoverColor = Color.FromArgb(229, 241, 251);

        private DateTime hoveredDate;

        public Action Invalidate;

        public Color BackgroundColor { get; set; } = Color.White;

        public event EventHandler<WorkScheduleCalendarSelectionChangedEventArgs> SelectionChanged;

        public event EventHandler MonthChanged;

        public string TeamMemberEmailAddress { get; set; }

        /// <summary>
        /// The first day of the month shown.
        /// </summary>
        public DateTime Month { get; private set; } = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public DateTime SelectedDate { get; private set; } = DateTime.Today;

        /// <summary>
        /// The first day of the grid: the Sunday on or before the month's first day.
        /// </summary>
        private DateTime FirstShownDay => Month.AddDays(-(int)Month.DayOfWeek);

        /// <summary>
        /// Shows the month of date; with select, its first day becomes the selected day.
        /// </summary>
        public void SetMonth(DateTime date, bool select)
        {
            Month = new DateTime(date.Year, date.Month, 1);
            if (select)
            {
                SelectedDate = Month;
            }
            MonthChanged?.Invoke(this, EventArgs.Empty);
            Invalidate?.Invoke();
        }

        public static bool IsWorkingDay(DateTime date)
        {
            return date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
        }

        public void Draw(IGraphics g)
        {
            int width = 7 * DayWidth;
            g.FillRectangle(BackgroundColor, new Rectangle(0, 0, width, TitleHeight + WeekDaysHeight + 6 * DayHeight));
            g.DrawString("<", 9f, true, Color.Black, new Rectangle(0, 0, DayWidth, TitleHeight), TextAlignment.Center);
            g.DrawString(Month.ToString("MMMM yyyy", CultureInfo.CurrentCulture), 9f, true, Color.Black, new Rectangle(DayWidth, 0, width - 2 * DayWidth, TitleHeight), TextAlignment.Center);
            g.DrawString(">", 9f, true, Color.Black, new Rectangle(width - DayWidth, 0, DayWidth, TitleHeight), TextAlignment.Center);
            string[] dayNames = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
            for (int column = 0; column < 7; column++)
            {
                g.DrawString(dayNames[column], 8f, false, Color.Gray, new Rectangle(column * DayWidth, TitleHeight, DayWidth, WeekDaysHeight), TextAlignment.Center);
            }
            for (int index = 0; index < 42; index++)
            {
                DateTime day = FirstShownDay.AddDays(index);
                var box = new Rectangle(index % 7 * DayWidth, TitleHeight + WeekDaysHeight + index / 7 * DayHeight, DayWidth, DayHeight);
                bool selected = day == SelectedDate.Date;
                if (selected)
                {
                    g.FillRectangle(SelectedColor, box);
                }
                else if (day == hoveredDate)
                {
                    g.FillRectangle(HoverColor, box);
                }
                else if (!IsWorkingDay(day))
                {
                    g.FillRectangle(NonWorkingColor, box);
                }
                Color text = selected ? Color.White : day.Month == Month.Month ? Color.Black : Color.Gray;
                g.DrawString(day.Day.ToString(CultureInfo.CurrentCulture), 8f, false, text, box, TextAlignment.Center);
            }
        }

        /// <summary>
        /// The day under a point of the grid, or null over the title, the week days or outside.
        /// </summary>
        private DateTime? GetDateAt(int x, int y)
        {
            int top = TitleHeight + WeekDaysHeight;
            if (x < 0 || x >= 7 * DayWidth || y < top || y >= top + 6 * DayHeight)
            {
                return null;
            }
            return FirstShownDay.AddDays((y - top) / DayHeight * 7 + x / DayWidth);
        }

        /// <summary>
        /// The arrows change the month; a day becomes the selected day.
        /// </summary>
        public void OnMouseUp(int x, int y)
        {
            if (y < TitleHeight)
            {
                if (x < DayWidth)
                {
                    SetMonth(Month.AddMonths(-1), false);
                }
                else if (x >= 6 * DayWidth && x < 7 * DayWidth)
                {
                    SetMonth(Month.AddMonths(1), false);
                }
                return;
            }
            DateTime? date = GetDateAt(x, y);
            if (date.HasValue)
            {
                Select(date.Value);
            }
        }

        public void OnMouseMove(int x, int y)
        {
            DateTime hovered = GetDateAt(x, y) ?? default(DateTime);
            if (hovered != hoveredDate)
            {
                hoveredDate = hovered;
                Invalidate?.Invoke();
            }
        }

        /// <summary>
        /// The arrow keys move the selected day by a day or a week.
        /// </summary>
        public void OnKeyDown(Keys key)
        {
            switch (key)
            {
                case Keys.Left:
                    Select(SelectedDate.AddDays(-1));
                    break;
                case Keys.Right:
                    Select(SelectedDate.AddDays(1));
                    break;
                case Keys.Up:
                    Select(SelectedDate.AddDays(-7));
                    break;
                case Keys.Down:
                    Select(SelectedDate.AddDays(7));
                    break;
            }
        }

        /// <summary>
        /// Selects a day; a day of another month shows that month.
        /// </summary>
        private void Select(DateTime date)
        {
            SelectedDate = date.Date;
            if (date.Year != Month.Year || date.Month != Month.Month)
            {
                SetMonth(date, false);
            }
            SelectionChanged?.Invoke(this, new WorkScheduleCalendarSelectionChangedEventArgs(SelectedDate));
            Invalidate?.Invoke();
        }
    }
}
