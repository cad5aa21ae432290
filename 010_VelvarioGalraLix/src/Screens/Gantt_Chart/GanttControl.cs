using System;
using System.Collections.Generic;
using System.Drawing;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens.Common;

namespace Velvario.GalraLix.Screens.Gantt_Chart
{
    /// <summary>
    /// The chart of the Gantt view: a bar per task row (a diamond for a milestone, a bracket for a
    /// summary task, a progress line over the bar) and a line from each predecessor's bar to its
    /// successor's.
    /// </summary>
    public class GanttControl : TimescaleChart
    {
        private const int ColorBlack = 0;
        private const int ColorRed = 1;
        private const int ColorBlue = 5;
        private static readonly Point Zoom = new Point(100, 100);

        private readonly Dictionary<Task, RectangleF> barBounds = new Dictionary<Task, RectangleF>();

        /// <summary>
        /// Draws the bars of critical tasks red.
        /// </summary>
        public bool ShowCriticalPath;

        protected override void DrawRow(Graphics g, TRow row, int y)
        {
            Task task = row.Tag as Task;
            if (task == null || task.IsNull || task.IsGroup || task.Start == null || task.Finish == null)
            {
                return;
            }
            float start = GetX(task.Start.Date);
            float finish = GetX(task.Finish.Date);
            float height = Math.Min(row.Height, View.MinRowHeight);
            PointF offset = new PointF(0, y);

            if (task.Milestone != null && task.Milestone.Bool)
            {
                EltaVo.DrawShape.ScreenGantt.PStartEnd(g, 3, 0, ColorBlack, start, y, height, false, Zoom);
            }
            else if (task.IsSummary)
            {
                EltaVo.DrawShape.ScreenGantt.BarS(g, 2, 0, ColorBlack, 2, 1, ColorBlack, 2, 0, ColorBlack,
                    start, finish, offset, height, null, false, 1, false, false, Zoom);
            }
            else
            {
                int color = ShowCriticalPath && task.Critical.Bool ? ColorRed : ColorBlue;
                EltaVo.DrawShape.ScreenGantt.BarS(g, 0, 0, color, 1, 1, color, 0, 0, color,
                    start, finish, offset, height, null, false, 1, false, false, Zoom);
                decimal percent = task.PercentComplete != null ? task.PercentComplete.Percent : 0;
                if (percent > 0)
                {
                    float done = start + (finish - start) * (float)Math.Min(percent, 100) / 100f;
                    EltaVo.DrawShape.ScreenGantt.BarS(g, 0, 0, ColorBlack, 3, 1, ColorBlack, 0, 0, ColorBlack,
                        start, done, offset, height, null, false, 1, false, false, Zoom);
                }
            }
            barBounds[task] = new RectangleF(start, y, Math.Max(finish - start, 0), height);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            barBounds.Clear();
            base.OnPaint(e);
        }

        /// <summary>
        /// A link runs from the predecessor's finish, a little to the right, down or up to the
        /// successor's row and across to its start, ending in an arrow head.
        /// </summary>
        protected override void DrawOverRows(Graphics g)
        {
            foreach (KeyValuePair<Task, RectangleF> successor in barBounds)
            {
                foreach (MPPRelation relation in successor.Key.Predecessors)
                {
                    if (relation.RelTask == null || !barBounds.TryGetValue(relation.RelTask, out RectangleF predecessor))
                    {
                        continue;
                    }
                    float fromX = predecessor.Right;
                    float fromY = predecessor.Top + predecessor.Height / 2;
                    float toX = successor.Value.Left;
                    float toY = successor.Value.Top + successor.Value.Height / 2;
                    float elbowX = Math.Max(fromX + 5, toX);
                    g.DrawLines(Pens.Blue, new[]
                    {
                        new PointF(fromX, fromY), new PointF(elbowX, fromY), new PointF(elbowX, toY), new PointF(toX, toY)
                    });
                    g.FillPolygon(Brushes.Blue, new[]
                    {
                        new PointF(toX, toY), new PointF(toX - 4, toY - 3), new PointF(toX - 4, toY + 3)
                    });
                }
            }
        }
    }
}
