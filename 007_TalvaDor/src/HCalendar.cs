using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Month grid of the date picker: a row of day names and 6 x 7 day labels starting on
	/// FirstDayOfWeek, with the days of the previous and next month greyed. Clicking a day selects
	/// it; the shown month moves with NextMonth and PreviousMonth.
	/// </summary>
	public class HCalendar : UserControl
	{
		private const int Rows = 6;
		private const int Columns = 7;
		private static readonly Color OtherMonthColor = Color.FromArgb(160, 160, 160);
		private static readonly Color TodayColor = Color.FromArgb(0, 120, 215);

		private readonly HLabelWithPosition[,] m_Labels = new HLabelWithPosition[Rows, Columns];
		private readonly Label[] m_DayNames = new Label[Columns];
		private readonly Font m_BoldFont = new Font(HUtils.HControlsFont, FontStyle.Bold);
		private DateTime m_DateTime = DateTime.Today;
		private DateTime m_FirstDayInShownMonth;
		private DayOfWeek m_FirstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
		private bool m_IsDateTimeSet;

		public event ChangedEventHandler OnDateTimeChanged;
		public event ChangedEventHandler OnMouseClickOnLabel;
		public event ChangedEventHandler OnMouseDoubleClickOnLabels;
		public event ChangedEventHandler OnFirstDayInShownMonthChanged;

		/// <summary>
		/// A click on a greyed day of the previous or next month also shows that month.
		/// </summary>
		public bool IsMonthChangedIfCurrentLabelIsInOtherMonth { get; set; }

		/// <summary>
		/// Setting DateTime also shows its month; otherwise the shown month stays.
		/// </summary>
		public bool IsMonthForSelectedDateTimeDisplayed { get; set; }

		public HCalendar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			BackColor = Color.White;
			Font = HUtils.HControlsFont;
			SuspendLayout();
			for (int c = 0; c < Columns; c++)
			{
				m_DayNames[c] = new Label { TextAlign = ContentAlignment.MiddleCenter, ForeColor = HUtils.ForeColorHeaderButton, Font = m_BoldFont };
				Controls.Add(m_DayNames[c]);
			}
			for (int r = 0; r < Rows; r++)
			{
				for (int c = 0; c < Columns; c++)
				{
					var label = new HLabelWithPosition { RowIndex = r, ColumnIndex = c, TextAlign = ContentAlignment.MiddleCenter, Font = HUtils.HControlsFont };
					label.MouseClick += Label_MouseClick;
					label.MouseDoubleClick += (s, e) => OnMouseDoubleClickOnLabels?.Invoke(s);
					label.KeyDown += (s, e) => OnKeyDown(e);
					m_Labels[r, c] = label;
					Controls.Add(label);
				}
			}
			ResumeLayout(false);
			m_FirstDayInShownMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			RefreshLabels();
		}

		/// <summary>
		/// The selected date; setting it from code raises no event.
		/// </summary>
		public DateTime DateTime
		{
			get => m_DateTime;
			set
			{
				m_DateTime = value;
				if (IsMonthForSelectedDateTimeDisplayed)
				{
					ShowMonth(value);
				}
				else
				{
					RefreshLabels();
				}
			}
		}

		/// <summary>
		/// Whether the selected date is marked in the grid.
		/// </summary>
		public bool IsDateTimeSet
		{
			get => m_IsDateTimeSet;
			set
			{
				m_IsDateTimeSet = value;
				RefreshLabels();
			}
		}

		public DayOfWeek FirstDayOfWeek
		{
			get => m_FirstDayOfWeek;
			set
			{
				m_FirstDayOfWeek = value;
				RefreshLabels();
			}
		}

		public DateTime FirstDayInShownMonth => m_FirstDayInShownMonth;

		public void NextMonth()
		{
			if (m_FirstDayInShownMonth.Year < 9999 || m_FirstDayInShownMonth.Month < 12)
			{
				ShowMonth(m_FirstDayInShownMonth.AddMonths(1));
			}
		}

		public void PreviousMonth()
		{
			if (m_FirstDayInShownMonth.Year > 1 || m_FirstDayInShownMonth.Month > 1)
			{
				ShowMonth(m_FirstDayInShownMonth.AddMonths(-1));
			}
		}

		private void ShowMonth(DateTime date)
		{
			var first = new DateTime(date.Year, date.Month, 1);
			bool changed = first != m_FirstDayInShownMonth;
			m_FirstDayInShownMonth = first;
			RefreshLabels();
			if (changed)
			{
				OnFirstDayInShownMonthChanged?.Invoke(this);
			}
		}

		private void Label_MouseClick(object sender, MouseEventArgs e)
		{
			var label = (HLabelWithPosition)sender;
			if (e.Button != MouseButtons.Left || label.Text == "")
			{
				return;
			}
			if (IsMonthChangedIfCurrentLabelIsInOtherMonth && label.TypeOfMonth != TypeOfMonth.Current)
			{
				ShowMonth(label.DateTime);
			}
			m_DateTime = label.DateTime;
			IsDateTimeSet = true;
			OnDateTimeChanged?.Invoke(this);
			OnMouseClickOnLabel?.Invoke(label);
		}

		/// <summary>
		/// Fills the grid from the day on or before the 1st that falls on FirstDayOfWeek; cells
		/// outside the DateTime range stay blank.
		/// </summary>
		private void RefreshLabels()
		{
			var names = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
			for (int c = 0; c < Columns; c++)
			{
				m_DayNames[c].Text = names[((int)m_FirstDayOfWeek + c) % 7];
			}
			int lead = ((int)m_FirstDayInShownMonth.DayOfWeek - (int)m_FirstDayOfWeek + 7) % 7;
			long firstDay = m_FirstDayInShownMonth.Ticks / TimeSpan.TicksPerDay;
			long maxDay = DateTime.MaxValue.Ticks / TimeSpan.TicksPerDay;
			for (int r = 0; r < Rows; r++)
			{
				for (int c = 0; c < Columns; c++)
				{
					var label = m_Labels[r, c];
					long day = firstDay - lead + r * Columns + c;
					if (day < 0 || day > maxDay)
					{
						label.Text = "";
						label.BackColor = BackColor;
						continue;
					}
					var date = new DateTime(day * TimeSpan.TicksPerDay);
					label.DateTime = date;
					label.TypeOfMonth = date < m_FirstDayInShownMonth ? TypeOfMonth.Previous
						: date.Month != m_FirstDayInShownMonth.Month || date.Year != m_FirstDayInShownMonth.Year ? TypeOfMonth.Next : TypeOfMonth.Current;
					label.Text = date.Day.ToString();
					label.ForeColor = label.TypeOfMonth != TypeOfMonth.Current ? OtherMonthColor : date == DateTime.Today ? TodayColor : Color.Black;
					label.Font = date == DateTime.Today ? m_BoldFont : HUtils.HControlsFont;
					label.BackColor = m_IsDateTimeSet && date == m_DateTime.Date ? HUtils.ButtonHoverBackroundColor : BackColor;
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			int width = ClientSize.Width / Columns;
			int height = ClientSize.Height / (Rows + 1);
			int left = (ClientSize.Width - width * Columns) / 2;
			for (int c = 0; c < Columns; c++)
			{
				m_DayNames[c].SetBounds(left + c * width, 0, width, height);
				for (int r = 0; r < Rows; r++)
				{
					m_Labels[r, c].SetBounds(left + c * width, (r + 1) * height, width, height);
				}
			}
		}
	}
}
