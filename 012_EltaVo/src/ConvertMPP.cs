/*
 * Converts between the project library's point, font, font style and color types and their
 * System.Drawing or Windows Forms equivalents. Fonts are built once per MPPFont and then served
 * from a static cache. Colors travel through their packed ARGB integer, and background settings
 * become hatch brushes through the Gantt drawing helper.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace EltaVo
{
  public class ConvertMPP
  {


    /// <summary>
    /// Gets or sets the cached and generated fonts
    /// </summary>
    private static readonly Dictionary<MPPFont, Font> cachedFonts = new Dictionary<MPPFont, Font>();

    /// <summary>
    /// Unboxes the argument, so an object that is not an MPPPoint throws an InvalidCastException.
    /// </summary>
    public static Point Point(object mpppoint)
    {
      return Point((MPPPoint)mpppoint);
    }

    public static Point Point(MPPPoint mpppoint)
    {
      return new Point(mpppoint.X, mpppoint.Y);
    }

    public static MPPPoint MPPPoint(Point point)
    {
      return new MPPPoint(point.X, point.Y);
    }

    public static MPPPointF MPPPointF(PointF point)
    {
      return new MPPPointF(point.X, point.Y);
    }

    /// <summary>
    /// Converts MPPFont to C# Font
    /// </summary>
    /// <param name="mppfont">MPPFont object to convert</param>
    /// <returns>C# Font</returns>
    public static Font Font(MPPFont mppfont)
    {
      Font font; 
      // Cached Font objects are shared by every caller, so disposing one spoils later lookups for
      // the same MPPFont; this code only ever adds entries to the cache.
      if (!cachedFonts.TryGetValue(mppfont, out font))
      {
        FontStyle fs = FontStyle(mppfont.Style);

        font = new Font(mppfont.Name, mppfont.Size, fs, GraphicsUnit.Point);

        cachedFonts[mppfont] = font;
      }

      return font;
    }

    /// <summary>
    /// Converts a Font object to MPPFont
    /// </summary>
    /// <param name="font">C# Font to convert</param>
    /// <returns>converted MPPFont</returns>
    public static MPPFont MPPFont(Font font)
    {
      MPPFontStyle fs = MPPFontStyle(font.Style);
      return ValdeTra.Mpp.MPPFont.Get(font.Name, font.Size, fs);
    }

    public static FontStyle FontStyle(MPPFontStyle mppfontstyle)
    {
      // A plain cast, so it relies on both enums using the same numeric flag values; combined
      // styles pass through unchanged.
      return (FontStyle)mppfontstyle;
    }

    public static MPPFontStyle MPPFontStyle(FontStyle fontstyle)
    {
      return (MPPFontStyle)fontstyle;
    }

    public static Color Color(MPPColor mppcolor)
    {
      // Going through the packed ARGB integer keeps the alpha channel.
      return System.Drawing.Color.FromArgb(mppcolor.ToArgb());
    }

    public static MPPColor MPPColor(Color color)
    {
      return ValdeTra.Mpp.MPPColor.FromArgb(color.ToArgb());
    }

    /// <summary>
    /// Sets the hatch brush
    /// </summary>
    public static System.Drawing.Drawing2D.HatchBrush HatchBrush(MPPBackground mppbackground)
    {
      Color forecolor = Color(mppbackground.ForeColor);
      Color backcolor = Color(mppbackground.BackColor);
      return DrawShape.ScreenGantt.GetHatchBrush(mppbackground.Pattern, ref forecolor, ref backcolor);
    }

    public static HorizontalAlignment IntToHA(int mAlign)
    {
      HorizontalAlignment retalign = HorizontalAlignment.Left;
      // Only 1, 2 and 3 map to Left, Center and Right; any other value, such as 0, yields Left.
      switch (mAlign)
      {
        case 1: retalign = HorizontalAlignment.Left; break;
        case 2: retalign = HorizontalAlignment.Center; break;
        case 3: retalign = HorizontalAlignment.Right; break;
      }
      return retalign;
    }

  }
}
