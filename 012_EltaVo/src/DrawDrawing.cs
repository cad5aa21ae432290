/*
 * Renders one drawing item onto a Graphics surface at a given top-left offset. A pen and a hatch
 * brush are built from the item's line and fill settings. A switch on the shape type then draws a
 * line, arrow, circle, rectangle, freeform polygon, quarter ellipse or text box. Sizes and
 * freeform coordinates are scaled by the zoom point, read as percentages, and most lengths are
 * truncated to whole pixels.
 */
using System;
using System.Drawing;
using ValdeTra.Support.Collections;
using ValdeTra.Mpp;
using drw = System.Drawing; // Non Ambigious reference.
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace EltaVo
{
  /// <summary>
  /// Drawing class to draw the drawing item on the gantt chart view.
  /// </summary>
  public class DrawDrawing
  {
    /// <summary>
    /// Gets the Pen of drawing item.
    /// </summary>
    /// <param name="drawing">drawing item to draw.</param>
    /// <returns>Pen item.</returns>
    public static System.Drawing.Pen GetPen(Drawing drawing)
    {
      // The pen width is the item's Line_Line value, which also decides whether Draw adds
      // outlines.
      return new System.Drawing.Pen(DrawShape.ScreenGantt.GetColor(drawing.Line_Color), drawing.Line_Line);
    }

    /// <summary>
    /// Gets the brush item.
    /// </summary>
    /// <param name="drawing">Drawing to draw.</param>
    /// <returns>Brush with hatching.</returns>
    public static System.Drawing.Drawing2D.HatchBrush GetBrush(Drawing drawing)
    {
      Color forecolor = DrawShape.ScreenGantt.GetColor(drawing.Fill_Color);
      // A transparent background leaves the gaps between hatch lines see-through.
      Color backcolor = System.Drawing.Color.Transparent;
      return DrawShape.ScreenGantt.GetHatchBrush(drawing.Fill_Pattern, ref forecolor, ref backcolor);
    }


    /// <summary>
    /// Draws the item on specified grapicis object.
    /// </summary>
    /// <param name="drawing">item to draw.</param>
    /// <param name="g">graphics to draw.</param>
    public static void Draw(Drawing drawing, Graphics g, PointF TopLeftOffset, Point Zoom)
    {
      Pen pen = GetPen(drawing);
      HatchBrush brush = GetBrush(drawing);

      // Sized from the coordinate count. Line, arrow and rectangle write two entries and circle
      // writes one, so those shapes need at least that many coordinates or an
      // IndexOutOfRangeException follows.
      PointF[] points = new PointF[drawing.Coordinates.Count];

      switch ((Drawing.ShapeTypes)drawing.Type)
      {
        case Drawing.ShapeTypes.LINE:
          points[0].X = TopLeftOffset.X;
          points[0].Y = TopLeftOffset.Y;
          // Zoom is a percentage and the offset is truncated to an integer: width 150 at zoom 50
          // adds 75 pixels, while width 15 at zoom 50 adds 7.
          points[1].X = TopLeftOffset.X + (int)(drawing.SizeWidth * Zoom.X / 100);
          points[1].Y = TopLeftOffset.Y + (int)(drawing.SizeHeight * Zoom.Y / 100);
          g.DrawLine(pen, points[0], points[1]);
          break;
        case Drawing.ShapeTypes.ARROW:
          points[0].X = TopLeftOffset.X;
          points[0].Y = TopLeftOffset.Y;
          points[1].X = TopLeftOffset.X + (int)(drawing.SizeWidth * Zoom.X / 100);
          points[1].Y = TopLeftOffset.Y + (int)(drawing.SizeHeight * Zoom.Y / 100);
          g.DrawLine(pen, points[0], points[1]);
          // Builds a unit vector (fX, fY) along the line from its slope; for a 30 by 40 line, s =
          // 4/3 and the vector is (0.6, 0.8).
          float s;
          if (points[0].X == points[1].X)
            s = 0;
          else
            s = (float)(points[1].Y - points[0].Y) / (float)(points[1].X - points[0].X);
          float fX = (float)(1 / Math.Sqrt(1 + s * s));
          float fY = (float)(s / Math.Sqrt(1 + s * s));
          // Process special cases.
          if (points[1].X == points[0].X)
          {
            // A vertical line has no slope, so the direction comes from the order of the first two
            // stored coordinates.
            fX = (float)0;
            fY = ((MPPPoint)drawing.Coordinates[0]).Y < ((MPPPoint)drawing.Coordinates[1]).Y ? (float)1 : (float)-1;
          }
          else if (points[1].X < points[0].X)
          {
            // The slope formula always yields a rightward vector, so a line drawn leftwards flips
            // it.
            fY *= (float)-1;
            fX *= (float)-1;
          }
          PointF[] p = new PointF[3];
          // The head is a triangle around the end point with radius 5. One tip lies 5 pixels
          // ahead, and the other two are turned using cos 120° = -0.5 and sin 120° ≈ 0.866. For a
          // horizontal line ending at (10, 0) the tips are (15, 0), (8, 4) and (8, -4) after
          // truncation.
          p[0].X = (int)(5 * fX) + points[1].X;
          p[0].Y = (int)(5 * fY) + points[1].Y;
          p[1].X = (int)((fX * -0.5 * 5) - (fY * 0.866025 * 5)) + points[1].X;
          p[1].Y = (int)((fX * 0.866025 * 5) + (fY * -0.5 * 5)) + points[1].Y;
          p[2].X = (int)((fX * -0.5 * 5) - (fY * -0.866025 * 5)) + points[1].X;
          p[2].Y = (int)((fX * -0.866025 * 5) + (fY * -0.5 * 5)) + points[1].Y;
          // A hatch with equal fore and back colors fills the head solidly in the line color.
          HatchBrush hb = new HatchBrush(HatchStyle.Cross, DrawShape.ScreenGantt.GetColor(drawing.Line_Color), DrawShape.ScreenGantt.GetColor(drawing.Line_Color));
          g.FillPolygon(hb, p);
          break;
        case Drawing.ShapeTypes.CIRCLE:
          points[0].X = TopLeftOffset.X;
          points[0].Y = TopLeftOffset.Y;
          g.FillEllipse(brush, points[0].X, points[0].Y, (float)(int)(drawing.SizeWidth * Zoom.X / 100), (float)(int)(drawing.SizeHeight * Zoom.X / 100));
          // The outline is drawn only for a positive line width, while the fill is always drawn.
          if (drawing.Line_Line > 0)
          {
            g.DrawEllipse(pen, points[0].X, points[0].Y, (float)(int)(drawing.SizeWidth * Zoom.X / 100), (float)(int)(drawing.SizeHeight * Zoom.X / 100));
          }
          break;
        case Drawing.ShapeTypes.RECTANGLE:
          points[0].X = TopLeftOffset.X;
          points[0].Y = TopLeftOffset.Y;
          points[1].X = TopLeftOffset.X + (int)(drawing.SizeWidth * Zoom.X / 100);
          points[1].Y = TopLeftOffset.Y + (int)(drawing.SizeHeight * Zoom.Y / 100);
          g.FillRectangle(brush, points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);
          if (drawing.Line_Line > 0)
          {
            g.DrawRectangle(pen, points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);
          }
          break;
        case Drawing.ShapeTypes.FREEFORM:
          // Freeform points are scaled in floating point, without the integer truncation used by
          // the other shapes.
          for (int i = 0; i < drawing.Coordinates.Count; i++)
          {
            points[i].X = TopLeftOffset.X + ConvertMPP.Point(drawing.Coordinates[i]).X * Zoom.X / 100f;
            points[i].Y = TopLeftOffset.Y + ConvertMPP.Point(drawing.Coordinates[i]).Y * Zoom.Y / 100f;
          }
          g.FillPolygon(brush, points);
          // An outline is drawn only with three or more points.
          if (drawing.Line_Line > 0 && points.Length > 2)
          {
            g.DrawPolygon(pen, points);
          }
          break;
        case Drawing.ShapeTypes.ELLIPSE:
          // Replaces the array with two entries. points[1] holds the full ellipse size, twice the
          // stored size, and only one quarter of that ellipse is drawn.
          points = new PointF[2];
          points[1].X = (float)(int)((drawing.SizeWidth * 2) * Zoom.X / 100);
          points[1].Y = (float)(int)((drawing.SizeHeight * 2) * Zoom.Y / 100);

          // Orientation picks the quarter, since GDI+ angles run clockwise from the positive x
          // axis: a start of 90° gives bottom-left, 180° top-left, 270° top-right and 0°
          // bottom-right. The box is shifted by the unscaled size, so at 100% zoom the drawn
          // quarter starts at the offset. Any other value draws nothing.
          switch (drawing.Orientation)
          {
            case 0:
              points[0].X = TopLeftOffset.X;
              points[0].Y = TopLeftOffset.Y - (int)drawing.SizeHeight;
              g.FillPie(brush, points[0].X, points[0].Y, points[1].X, points[1].Y, 90, 90);
              if (drawing.Line_Line > 0)
              {
                g.DrawArc(pen, new RectangleF(points[0].X, points[0].Y, points[1].X, points[1].Y), 90, 90);
              }
              break;
            case 1:
              points[0].X = TopLeftOffset.X;
              points[0].Y = TopLeftOffset.Y;
              g.FillPie(brush, points[0].X, points[0].Y, points[1].X, points[1].Y, 180, 90);
              if (drawing.Line_Line > 0)
              {
                g.DrawArc(pen, new RectangleF(points[0].X, points[0].Y, points[1].X, points[1].Y), 180, 90);
              }
              break;
            case 2:
              points[0].X = TopLeftOffset.X - (int)drawing.SizeWidth;
              points[0].Y = TopLeftOffset.Y;
              g.FillPie(brush, points[0].X, points[0].Y, points[1].X, points[1].Y, 270, 90);
              if (drawing.Line_Line > 0)
              {
                g.DrawArc(pen, new RectangleF(points[0].X, points[0].Y, points[1].X, points[1].Y), 270, 90);
              }
              break;
            case 3:
              points[0].X = TopLeftOffset.X - (int)drawing.SizeWidth;
              points[0].Y = TopLeftOffset.Y - (int)drawing.SizeHeight;
              g.FillPie(brush, points[0].X, points[0].Y, points[1].X, points[1].Y, 0, 90);
              if (drawing.Line_Line > 0)
              {
                g.DrawArc(pen, new RectangleF(points[0].X, points[0].Y, points[1].X, points[1].Y), 0, 90);
              }
              break;
          }
          break;
        case Drawing.ShapeTypes.TEXT_BOX:
          {
            // The box is filled and optionally outlined like a rectangle, and the text is drawn
            // over it.
            RectangleF rect = new RectangleF(TopLeftOffset.X, TopLeftOffset.Y, (float)(int)(drawing.SizeWidth * Zoom.X / 100), (float)(int)(drawing.SizeHeight * Zoom.Y / 100));
            g.FillRectangle(brush, rect);
            if (drawing.Line_Line > 0)
            {
              g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            }
            // Add some text
            TextFormatFlags flags = TextFormatFlags.Default;
            flags |= TextFormatFlags.Default;
            flags |= TextFormatFlags.WordBreak;
            flags |= TextFormatFlags.NoPadding;
            // Text is black 8-point Arial, wrapped at word breaks inside the box with no padding.
            TextRenderer.DrawText(g, drawing.Text, new drw.Font("Arial", (float)8), new Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height), System.Drawing.Color.Black, flags);
            break;
          }
      }
    }
  }



}
