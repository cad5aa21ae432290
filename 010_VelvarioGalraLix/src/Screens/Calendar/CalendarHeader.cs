/*
 * Turns a borderless, non-scrollable details-mode ListView into a weekday header row: a zero-width
 * placeholder column, then seven day columns rotated so the project's week start day comes first.
 * The constructor orders the columns with ReorderColumns and copies the seven days into columns,
 * which SetScroll uses to restore removed columns. WndProc watches header notifications so
 * ResizeHeader can give all columns one width.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velvario.GalraLix.Screens.Calendar;

public class CalendarHeader : ListView
{
	private struct NMHDR
	{
		public nint hwndFrom;

		public nint idFrom;

		public int code;
	}

	private ColumnHeader columnHeaderSunday;

	private ColumnHeader columnHeaderMonday;

	private ColumnHeader columnHeaderTuesday;

	private ColumnHeader columnHeaderWednesday;

	private ColumnHeader columnHeaderThursday;

	private ColumnHeader columnHeaderFriday;

	private ColumnHeader columnHeaderSaturday;

	private IContainer components;

	private ColumnHeader columnHeaderFalse;

	/// <summary>
	/// Day columns in display order, filled by GetOrderedColumnHeaderArray and again by the
	/// constructor.
	/// </summary>
	internal ColumnHeader[] columns;

	private const int WM_NOTIFY = 78;

	private const int HDN_HEADERCHANGED = -327;

	private bool resize;

	public int ColumnWidth = 100;

	public CalendarHeader()
	{
		columns = new ColumnHeader[7];
		InitializeComponent();
		ReorderColumns();
		for (int i = 1; i < 8; i++)
		{
			columns[i - 1] = base.Columns[i];
		}
		SetLanguage(false);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		columnHeaderSunday = new ColumnHeader();
		columnHeaderMonday = new ColumnHeader();
		columnHeaderTuesday = new ColumnHeader();
		columnHeaderWednesday = new ColumnHeader();
		columnHeaderThursday = new ColumnHeader();
		columnHeaderFriday = new ColumnHeader();
		columnHeaderSaturday = new ColumnHeader();
		columnHeaderFalse = new ColumnHeader();
		columnHeaderSunday.Tag = 0;
		columnHeaderSunday.Text = "Sunday";
		columnHeaderSunday.TextAlign = HorizontalAlignment.Center;
		columnHeaderMonday.Tag = 1;
		columnHeaderMonday.Text = "Monday";
		columnHeaderMonday.TextAlign = HorizontalAlignment.Center;
		columnHeaderTuesday.Tag = 2;
		columnHeaderTuesday.Text = "Tuesday";
		columnHeaderTuesday.TextAlign = HorizontalAlignment.Center;
		columnHeaderWednesday.Tag = 3;
		columnHeaderWednesday.Text = "Wednesday";
		columnHeaderWednesday.TextAlign = HorizontalAlignment.Center;
		columnHeaderThursday.Tag = 4;
		columnHeaderThursday.Text = "Thursday";
		columnHeaderThursday.TextAlign = HorizontalAlignment.Center;
		columnHeaderFriday.Tag = 5;
		columnHeaderFriday.Text = "Friday";
		columnHeaderFriday.TextAlign = HorizontalAlignment.Center;
		columnHeaderSaturday.Tag = 6;
		columnHeaderSaturday.Text = "Saturday";
		columnHeaderSaturday.TextAlign = HorizontalAlignment.Center;
		columnHeaderFalse.Tag = -1;
		columnHeaderFalse.Text = "";
		columnHeaderFalse.TextAlign = HorizontalAlignment.Center;
		columnHeaderFalse.Width = 0;
		AutoArrange = false;
		BorderStyle = BorderStyle.None;
		base.Columns.AddRange(new ColumnHeader[8] { columnHeaderFalse, columnHeaderSunday, columnHeaderMonday, columnHeaderTuesday, columnHeaderWednesday, columnHeaderThursday, columnHeaderFriday, columnHeaderSaturday });
		HeaderStyle = ColumnHeaderStyle.Nonclickable;
		LabelWrap = false;
		MultiSelect = false;
		Scrollable = false;
		base.Size = new Size(0, 0);
		View = View.Details;
	}

	protected override void WndProc(ref Message message)
	{
		if (message.Msg == 78)
		{
			switch (((NMHDR)message.GetLParam(typeof(NMHDR))).code)
			{
			// A header change only sets the flag; the resize runs on the next notification with
			// code -12, once per change.
			case -12:
				if (resize)
				{
					resize = false;
					ResizeHeader();
				}
				break;
			// Notification code -325 is swallowed without reaching the base ListView.
			case -325:
				return;
			case HDN_HEADERCHANGED:
				resize = true;
				break;
			}
		}
		base.WndProc(ref message);
	}

	private void ResizeHeader()
	{
		foreach (ColumnHeader column in base.Columns)
		{
			// The first non-placeholder column whose width differs from ColumnWidth sets the new
			// width, e.g. one dragged to 250 gives 250, clamped below to 200.
			if (column != columnHeaderFalse && ColumnWidth != column.Width)
			{
				ColumnWidth = column.Width;
				break;
			}
		}
		if (ColumnWidth < 20)
		{
			ColumnWidth = 20;
		}
		if (ColumnWidth > 200)
		{
			ColumnWidth = 200;
		}
		Width = ColumnWidth * base.Columns.Count;
		foreach (ColumnHeader columnHeader in base.Columns)
		{
			columnHeader.Width = ColumnWidth;
		}
	}

	public void SetScroll(int offset)
	{
		bool columnsRestored = false;
		int count = base.Columns.Count;
		// Drops leading columns until 7 - offset remain; from 8 columns with offset 2, three go,
		// the placeholder first.
		for (int i = 0; i < count - (7 - offset); i++)
		{
			base.Columns.RemoveAt(0);
		}
		count = base.Columns.Count;
		// If fewer than 7 - offset remain, the missing days go back at the front from columns,
		// nearest first, e.g. 5 left with offset 0 inserts columns[1] then columns[0].
		for (int i = 0; i < 7 - offset - count; i++)
		{
			columnsRestored = true;
			columns[7 - count - i - 1].Width = ColumnWidth;
			columns[7 - count - i - 1].TextAlign = HorizontalAlignment.Center;
			base.Columns.Insert(0, columns[7 - count - i - 1]);
		}
		if (columnsRestored)
		{
			// A temporary column holds index 0 while alignment is reapplied, then is removed.
			base.Columns.Insert(0, "", 1, HorizontalAlignment.Center);
			for (int j = 1; j < base.Columns.Count; j++)
			{
				base.Columns[j].TextAlign = HorizontalAlignment.Center;
			}
			base.Columns.RemoveAt(0);
		}
		Width = ColumnWidth * base.Columns.Count;
	}

	public void SetLanguage(bool ByPass)
	{
		// English texts are already set in InitializeComponent, so the lookup runs only for
		// another language or when forced.
		if (!ByPass && Global.Language == "En")
		{
			return;
		}
		columnHeaderSunday.Text = Global.lang.FENVEVEXDictionary["kDay_Sunday"].ToString();
		columnHeaderMonday.Text = Global.lang.FENVEVEXDictionary["kDay_Monday"].ToString();
		columnHeaderTuesday.Text = Global.lang.FENVEVEXDictionary["kDay_Tuesday"].ToString();
		columnHeaderWednesday.Text = Global.lang.FENVEVEXDictionary["kDay_Wednesday"].ToString();
		columnHeaderThursday.Text = Global.lang.FENVEVEXDictionary["kDay_Thursday"].ToString();
		columnHeaderFriday.Text = Global.lang.FENVEVEXDictionary["kDay_Friday"].ToString();
		columnHeaderSaturday.Text = Global.lang.FENVEVEXDictionary["kDay_Saturday"].ToString();
	}

	public ColumnHeader[] GetOrderedColumnHeaderArray()
	{
		ColumnHeader[] sundayFirst = new ColumnHeader[8] { columnHeaderFalse, columnHeaderSunday, columnHeaderMonday, columnHeaderTuesday, columnHeaderWednesday, columnHeaderThursday, columnHeaderFriday, columnHeaderSaturday };
		if (Global.app == null || !Global.app.mppIsOpen || Global.app.mFile == null || Global.app.mFile.ProjectHeader == null)
		{
			return sundayFirst;
		}
		ColumnHeader[] ordered = new ColumnHeader[sundayFirst.Length];
		int weekStartDay = Global.app.mFile.ProjectHeader.WeekStartDay;
		checked
		{
			foreach (ColumnHeader columnHeader in sundayFirst)
			{
				int day = (int)columnHeader.Tag;
				if (day < 0)
				{
					ordered[0] = columnHeader;
					continue;
				}
				// Rotates by the week start: with weekStartDay 1, Monday (1) goes to slot 1 and
				// Sunday (0) to slot 7; slot 0 stays the placeholder.
				ordered[(day + (7 - weekStartDay)) % 7 + 1] = columnHeader;
				columns[(day + (7 - weekStartDay)) % 7] = columnHeader;
			}
			return ordered;
		}
	}

	public void ReorderColumns()
	{
		base.Columns.Clear();
		base.Columns.AddRange(GetOrderedColumnHeaderArray());
	}
}
