/*
 * Checks the Gantt chart's painting against its own geometry. The chart is drawn into a bitmap,
 * and the bar rectangles it recorded are read from its private barBounds field. Each bar's ends
 * are then compared with GetX of the task's start and finish.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalvaDorTests;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens.Gantt_Chart;
using Xunit;

namespace Velvario.GalraLix.Tests
{
    public class ScreenDrawingTests
    {
        private static string WritePlan()
        {
            string path = Path.Combine(Path.GetTempPath(), "screen-drawing.xml");
            File.WriteAllText(path, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Project xmlns=""http://schemas.microsoft.com/project"">
  <Title>Drawn plan</Title>
  <StartDate>2026-12-07T08:00:00</StartDate>
  <Tasks>
    <Task><UID>1</UID><ID>1</ID><Name>Specs</Name><OutlineLevel>1</OutlineLevel><Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat></Task>
    <Task><UID>2</UID><ID>2</ID><Name>Build</Name><OutlineLevel>1</OutlineLevel><Duration>PT24H0M0S</Duration><DurationFormat>7</DurationFormat>
      <PredecessorLink><PredecessorUID>1</PredecessorUID><Type>1</Type></PredecessorLink></Task>
  </Tasks>
</Project>");
            return path;
        }

        [Fact]
        public void TheGanttChartDrawsABarPerTaskFromItsStartToItsFinish()
        {
            ProgramHost.Run(main =>
            {
                var gantt = Assert.IsType<SGanttChart>(main.activeView).ganttControl;
                // The bitmap matches the control's size, so every recorded bar lies inside it.
                using (var bitmap = new Bitmap(gantt.Width, gantt.Height))
                {
                    gantt.DrawToBitmap(bitmap, new Rectangle(Point.Empty, gantt.Size));
                    var bars = (Dictionary<Task, RectangleF>)typeof(GanttControl)
                        .GetField("barBounds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gantt);
                    // The pixel near the bottom-right corner serves as the background colour. A
                    // bar's centre pixel that differs from it shows the bar was actually painted.
                    Color background = bitmap.GetPixel(bitmap.Width - 2, bitmap.Height - 2);
                    foreach (string name in new[] { "Specs", "Build" })
                    {
                        Task task = main.mFile.AllTasks.Cast<Task>().Single(t => t.Name == name);
                        RectangleF bar = bars[task];
                        // A precision of 1 compares the two edges rounded to one decimal place.
                        Assert.Equal(gantt.GetX(task.Start.Date), bar.Left, 1);
                        Assert.Equal(gantt.GetX(task.Finish.Date), bar.Right, 1);
                        Assert.NotEqual(background, bitmap.GetPixel((int)(bar.Left + bar.Width / 2), (int)(bar.Top + bar.Height / 2)));
                    }
                    // Build follows Specs: its bar starts where Specs' bar ends.
                    Task specs = main.mFile.AllTasks.Cast<Task>().Single(t => t.Name == "Specs");
                    Task build = main.mFile.AllTasks.Cast<Task>().Single(t => t.Name == "Build");
                    // The one-pixel slack allows for rounding between the two edges.
                    Assert.True(bars[build].Left >= bars[specs].Right - 1);
                }
            }, WritePlan());
        }
    }
}
