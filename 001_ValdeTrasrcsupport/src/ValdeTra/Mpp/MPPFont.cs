using System;
using System.Collections.Generic;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Font styles; the values are those of System.Drawing.FontStyle.
    /// </summary>
    [Flags]
    public enum MPPFontStyle
    {
        Regular = 0,
        Bold = 1,
        Italic = 2,
        Underline = 4,
        Strikeout = 8,
    }

    /// <summary>
    /// A font of the model: name, size in points and style. Get hands out one instance per
    /// distinct font, so instances can be compared and used as keys.
    /// </summary>
    public class MPPFont
    {
        private static readonly Dictionary<string, MPPFont> fonts = new Dictionary<string, MPPFont>();

        private MPPFont(string name, float size, MPPFontStyle style)
        {
            Name = name;
            Size = size;
            Style = style;
        }

        public string Name { get; }

        public float Size { get; }

        public MPPFontStyle Style { get; }

        public static MPPFont Get(string name, float size, MPPFontStyle style)
        {
            string key = name + "|" + size + "|" + (int)style;
            lock (fonts)
            {
                MPPFont font;
                if (!fonts.TryGetValue(key, out font))
                {
                    font = new MPPFont(name, size, style);
                    fonts[key] = font;
                }
                return font;
            }
        }
    }
}
