/*
 * Label tagged with a grid row and column, a month type and a date; it is selectable so it can
 * take focus, and it is double buffered.
 */
using System;
using System.Windows.Forms;

namespace TalvaDor
{
	public class HLabelWithPosition : Label
	{
		public int RowIndex { get; set; }
		public int ColumnIndex { get; set; }
		public TypeOfMonth TypeOfMonth { get; set; }
		public DateTime DateTime { get; set; }

		public HLabelWithPosition()
		{
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			DoubleBuffered = true;
		}
	}
}
