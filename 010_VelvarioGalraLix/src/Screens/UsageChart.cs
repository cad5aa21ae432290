using System;
using System.Collections;
using System.Drawing;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens.Common;

namespace Velvario.GalraLix.Screens
{
    /// <summary>
    /// The time-phased half of the usage views: for each row, the hours of work in every period
    /// of the timescale's bottom tier. An assignment row shows its own work; a task or resource row
    /// the work of all its assignments.
    /// </summary>
    public class UsageChart : TimescaleChart
    {
        private readonly Font workFont = new Font("Arial", 7.5f);
        private readonly Pen periodPen = new Pen(Color.Gainsboro);

        protected override void DrawRow(Graphics g, TRow row, int y)
        {
            IList assignments = GetAssignments(row.Tag);
            if (assignments == null)
            {
                return;
            }
            TimescaleUnits units = View.Timescale.BottomTier.Units;
            DateTime last = GetDate(ClientSize.Width);
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
            {
                for (DateTime date = TierStart(units, GetDate(0)); date <= last; date = TierNext(units, date))
                {
                    DateTime next = TierNext(units, date);
                    float x = GetX(date);
                    float width = GetX(next) - x;
                    g.DrawLine(periodPen, x, y, x, y + row.Height);
                    double hours = 0;
                    foreach (ResourceAssignment assignment in assignments)
                    {
                        hours += assignment.TPDList.GetDurationForInterval(date, next, false).Duration;
                    }
                    if (hours > 0)
                    {
                        g.DrawString(Math.Round(hours, 2) + "h", workFont, Brushes.Black, new RectangleF(x, y, width - 2, row.Height), format);
                    }
                }
            }
        }

        private static IList GetAssignments(object item)
        {
            if (item is ResourceAssignment assignment)
            {
                return new[] { assignment };
            }
            if (item is Task task && !task.IsNull)
            {
                return task.ResourceAssignments;
            }
            if (item is Resource resource)
            {
                return resource.ResourceAssignments;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                workFont.Dispose();
                periodPen.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
