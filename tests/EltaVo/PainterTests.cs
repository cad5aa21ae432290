/*
 * Draws Gantt bars, team-planner assignment bars, timeline bars, milestones and drawing objects
 * onto white bitmaps through the DrawShape, DrawAssignment and DrawDrawing painters. Each result
 * is checked by sampling single pixels or by counting pixels of a colour within a rectangle. Every
 * painter call that takes a zoom gets the shared 100,100 value, except the text box, which uses
 * 50,50. The last test checks the ConvertMPP conversions between model fonts, colours, points and
 * backgrounds and their System.Drawing counterparts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;
using Xunit;
using Task = ValdeTra.Mpp.Task;

namespace EltaVo.Tests
{
    /// <summary>
    /// The painters drawing on a bitmap, checked by the pixels they leave.
    /// </summary>
    public class PainterTests
    {
        private static readonly Point Zoom = new Point(100, 100);

        /// <summary>
        /// Clears the bitmap to white so any other pixel came from the painter. It then runs the
        /// drawing and disposes the Graphics before returning; the caller keeps the bitmap.
        /// </summary>
        private static Bitmap Canvas(int width, int height, Action<Graphics> draw)
        {
            var bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                draw(g);
            }
            return bitmap;
        }

        /// <summary>
        /// Scans the rectangle column by column with Right and Bottom exclusive, counting the
        /// pixels the test accepts.
        /// </summary>
        private static int Count(Bitmap b, Rectangle area, Func<Color, bool> test)
        {
            int n = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (test(b.GetPixel(x, y))) n++;
            return n;
        }

        /// <summary>
        /// Compares by ARGB value, because Color equality also compares the known-colour name, and
        /// a pixel read back never equals a named colour such as Color.Blue.
        /// </summary>
        private static bool Is(Color c, Color expected) => c.ToArgb() == expected.ToArgb();

        /// <summary>
        /// Calls BarS3D or BarS with identical arguments, so the 3D choice is the only difference
        /// between them. Start shape, pattern and split list are the inputs the tests vary;
        /// everything else stays fixed.
        /// </summary>
        private static void GanttBar(Graphics g, int startShape, int pattern, double[] splits, bool threeD)
        {
            if (threeD)
                DrawShape.ScreenGantt.BarS3D(g, startShape, 0, 1, 1, pattern, 5, 0, 0, 0, 20, 120, new PointF(0, 0), 20, splits, false, 10, true, false, Zoom);
            else
                DrawShape.ScreenGantt.BarS(g, startShape, 0, 1, 1, pattern, 5, 0, 0, 0, 20, 120, new PointF(0, 0), 20, splits, false, 10, true, false, Zoom);
        }

        [Fact]
        public void GanttBarsDrawMarkersPatternsSplitsAnd3D()
        {
            // With start shape 1 and pattern 1, the body is blue in the middle and white past the
            // bar's end. A red start marker shows as more than ten red pixels near the left.
            Bitmap solid = Canvas(160, 20, g => GanttBar(g, 1, 1, null, false));
            Assert.True(Is(solid.GetPixel(70, 9), Color.Blue));
            Assert.True(Is(solid.GetPixel(140, 9), Color.White));
            Assert.True(Count(solid, new Rectangle(10, 0, 25, 20), c => Is(c, Color.Red)) > 10);

            // Pattern 3 hatches the bar, so only part of the 60 by 10 area, 600 pixels, is blue.
            // The accepted range of 150 to 450 rules out both a solid fill and an empty one.
            Bitmap hatched = Canvas(160, 20, g => GanttBar(g, 0, 3, null, false));
            int blue = Count(hatched, new Rectangle(40, 4, 60, 10), c => Is(c, Color.Blue));
            Assert.InRange(blue, 150, 450);

            // The split list {4, 6} leaves a gap in the bar: blue before it, white at x 50 inside
            // it, blue again after it.
            Bitmap split = Canvas(160, 20, g => GanttBar(g, 0, 1, new double[] { 4, 6 }, false));
            Assert.True(Is(split.GetPixel(30, 9), Color.Blue));
            Assert.True(Is(split.GetPixel(50, 9), Color.White));
            Assert.True(Is(split.GetPixel(90, 9), Color.Blue));

            // The 3D bar shades its body, so the middle pixel is neither plain blue nor white. The
            // static is3D flag is expected to be false once BarS3D has returned.
            Bitmap shaded = Canvas(160, 20, g => GanttBar(g, 0, 1, null, true));
            Color c3 = shaded.GetPixel(70, 9);
            Assert.False(Is(c3, Color.Blue) || Is(c3, Color.White));
            Assert.False(DrawShape.ScreenGantt.is3D);
        }

        [Fact]
        public void TeamPlannerDrawsAnAssignmentBarOverItsWorkingDays()
        {
            // Builds a one-task plan whose single assignment starts one working day after the
            // project start and lasts two working days.
            var file = new MPPFile("team", 0, null);
            file.ProjectHeader.StartDate = new DateTime(2024, 3, 4, 8, 0, 0);
            ((Task)file.AllTasks[0]).Start = new MPPDate(file, file.ProjectHeader.StartDate);
            Task task = file.addTask();
            task.Name = "Pack";
            task.Start = new MPPDate(file, new DateTime(2024, 3, 4, 8, 0, 0));
            Resource ana = file.addResource();
            ResourceAssignment ra = task.addResourceAssignment(ana);
            // Adds the assignment on the resource side as well, so both the task and the resource
            // list it.
            ana.addResourceAssignment(ra);
            ra.Start = new MPPDate(file, new DateTime(2024, 3, 5, 8, 0, 0));
            ra.Finish = new MPPDate(file, new DateTime(2024, 3, 6, 17, 0, 0));
            var view = new ViewData { ParentFile = file, Name = "Team Planner", ScreenType = ScreenTypes.TEAM_PLANNER_VIEW };
            // The pixel check below expects this fill to come out red, so the value is read with
            // red in its low byte.
            view.BarStyles.Add(new BarStyleTeamPlanner { Bar_Type = 1, Fill_Color = 0x0000FF, Border_Color = 0x000080 });

            // The size passed makes each day 20 pixels wide, and DrawBar stores the bar's pixel
            // span on the assignment. Starting one day in gives DrawStart 20, and ending after the
            // third day gives DrawFinish 3 × 20 − 1 = 59.
            Bitmap b = Canvas(100, 20, g => DrawAssignment.DrawBar(ra, g, file, false, view, new SizeF(20, 20), new PointF(0, 0), 0, 0, false, 1, true, false, Zoom));
            Assert.Equal(20, ra.DrawStart);
            Assert.Equal(59, ra.DrawFinish);
            Assert.True(Count(b, new Rectangle(20, 2, 40, 14), c => c.R > 200 && c.G < 120 && c.B < 120) > 200);
            // Nothing at all is painted past the assignment's last working day.
            Assert.Equal(0, Count(b, new Rectangle(70, 0, 30, 20), c => !Is(c, Color.White)));
        }

        [Fact]
        public void TimelineDrawsBarsWithTheirCompletedPartAndMilestonesWithTheirLabel()
        {
            // Unlike the team planner style, these colours are given as full ARGB values.
            var style = new BarStyleTimeline { Fill_Color = Color.Blue.ToArgb(), Percent_Fill_Color = Color.Lime.ToArgb(), Text_Color = Color.Black.ToArgb() };
            Bitmap b = Canvas(240, 120, g =>
            {
                // Draws a bar from x 0 to 100 at 40 percent complete: x 20 lies in the lime
                // completed part and x 70 in the blue remainder.
                DrawShape.ScreenTimeline.Bar(g, style, null, 0, 100, new PointF(0, 0), 20, 1, "A", "B", false, true, false, false, false, 40m, false);
                // Draws a milestone at x 170, y 30 in the fill colour, with its label text below
                // it, counted as dark pixels in the rectangle underneath.
                DrawShape.ScreenTimeline.TimelineBar(g, style, null, 170, 30, 0, 20, "Launch", "Mar 8", false, true, true, 0m, false);
            });
            Assert.True(Is(b.GetPixel(20, 10), Color.Lime));
            Assert.True(Is(b.GetPixel(70, 10), Color.Blue));
            Assert.True(Is(b.GetPixel(170, 30), Color.Blue));
            Assert.True(Count(b, new Rectangle(130, 77, 80, 40), c => c.R < 100) > 20);

            using (var g = Graphics.FromImage(b))
            using (var font = new Font("Arial", 8))
            {
                // LineLimit lays out only whole lines, so the measured height steps up with the
                // number of lines.
                var format = new StringFormat(StringFormatFlags.LineLimit);
                float one = DrawShape.ScreenTimeline.MeasureMilestoneString(g, "Move", "", font, format).Height;
                float wrapped = DrawShape.ScreenTimeline.MeasureMilestoneString(g, "Move the office furniture to the new building", "", font, format).Height;
                // A caption long enough to wrap must measure more than one and a half single-line
                // heights, which shows the measure wraps the text.
                Assert.True(wrapped > one * 1.5);
            }
        }

        /// <summary>
        /// Builds a drawing object whose two coordinates span its width and height from the origin.
        /// The pixel checks below show line colour index 1 drawing red and fill index 5 drawing
        /// blue.
        /// </summary>
        private static Drawing Shape(Drawing.ShapeTypes type, int width, int height, string text = "")
        {
            var d = new Drawing { Type = (int)type, SizeWidth = width, SizeHeight = height, Line_Color = 1, Line_Line = 1, Fill_Color = 5, Fill_Pattern = 1, Text = text };
            d.Coordinates.Add(new MPPPoint(0, 0));
            d.Coordinates.Add(new MPPPoint(width, height));
            return d;
        }

        [Fact]
        public void DrawingObjectsAreDrawnAtTheirOffset()
        {
            Bitmap b = Canvas(300, 60, g =>
            {
                // The line and arrow are 40 wide and 0 tall, placed at offsets (5,10) and (5,40);
                // the arrowhead is counted as red pixels near x 45.
                DrawDrawing.Draw(Shape(Drawing.ShapeTypes.LINE, 40, 0), g, new PointF(5, 10), Zoom);
                DrawDrawing.Draw(Shape(Drawing.ShapeTypes.ARROW, 40, 0), g, new PointF(5, 40), Zoom);
                // The circle and rectangle are filled blue inside with red outlines; x 120 is the
                // rectangle's left edge, so that pixel is red.
                DrawDrawing.Draw(Shape(Drawing.ShapeTypes.CIRCLE, 40, 40), g, new PointF(60, 10), Zoom);
                DrawDrawing.Draw(Shape(Drawing.ShapeTypes.RECTANGLE, 40, 40), g, new PointF(120, 10), Zoom);
                // The text box is drawn at zoom 50,50, so its 100-wide box stays short of x 240,
                // which remains white.
                DrawDrawing.Draw(Shape(Drawing.ShapeTypes.TEXT_BOX, 100, 40, "Note"), g, new PointF(180, 10), new Point(50, 50));
            });
            Assert.True(Is(b.GetPixel(25, 10), Color.Red));
            Assert.True(Count(b, new Rectangle(44, 36, 8, 9), c => Is(c, Color.Red)) > 15);
            Assert.True(Is(b.GetPixel(80, 30), Color.Blue));
            Assert.True(Is(b.GetPixel(140, 30), Color.Blue));
            Assert.True(Is(b.GetPixel(120, 30), Color.Red));
            Assert.True(Count(b, new Rectangle(182, 12, 46, 16), c => c.R < 100 && c.B < 100) > 5);
            Assert.True(Is(b.GetPixel(240, 40), Color.White));
        }

        [Fact]
        public void ConversionsBetweenModelAndDrawingTypes()
        {
            // Font conversions are cached: the same arguments return the same instance, which
            // Assert.Same checks in both directions.
            MPPFont mppFont = MPPFont.Get("Arial", 10, MPPFontStyle.Bold | MPPFontStyle.Italic);
            Font font = ConvertMPP.Font(mppFont);
            Assert.Same(font, ConvertMPP.Font(MPPFont.Get("Arial", 10, MPPFontStyle.Bold | MPPFontStyle.Italic)));
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, font.Style);
            Assert.Equal(10f, font.SizeInPoints);
            Assert.Same(MPPFont.Get(font.Name, 10, MPPFontStyle.Bold | MPPFontStyle.Italic), ConvertMPP.MPPFont(font));

            Color color = Color.FromArgb(128, 10, 20, 30);
            // Colour and point conversions round-trip, alpha included.
            Assert.Equal(color.ToArgb(), ConvertMPP.Color(ConvertMPP.MPPColor(color)).ToArgb());
            Assert.Equal(new Point(3, 4), ConvertMPP.Point(ConvertMPP.MPPPoint(new Point(3, 4))));

            var background = new MPPBackground { ForeColor = ConvertMPP.MPPColor(Color.Red), BackColor = ConvertMPP.MPPColor(Color.Yellow), Pattern = 5 };
            // Pattern 5 maps to LightDownwardDiagonal with BackColor as the hatch background.
            // Pattern 0 gives a brush whose foreground is the back colour.
            HatchBrush hatch = ConvertMPP.HatchBrush(background);
            Assert.Equal(HatchStyle.LightDownwardDiagonal, hatch.HatchStyle);
            Assert.Equal(Color.Yellow.ToArgb(), hatch.BackgroundColor.ToArgb());
            background.Pattern = 0;
            Assert.Equal(Color.Yellow.ToArgb(), ConvertMPP.HatchBrush(background).ForegroundColor.ToArgb());

            Assert.Equal(HorizontalAlignment.Center, ConvertMPP.IntToHA(2));
            Assert.Equal(HorizontalAlignment.Right, ConvertMPP.IntToHA(3));
            Assert.Equal(HorizontalAlignment.Left, ConvertMPP.IntToHA(0));
        }
    }
}
