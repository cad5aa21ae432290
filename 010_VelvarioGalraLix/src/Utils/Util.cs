using System.Drawing;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Utils
{
    /// <summary>
    /// Small helpers for texts that must fit, labels and resources.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// The licence key the ribbon's button groups hand to the toolkit (the program has none).
        /// </summary>
        public const string ButtonsGroupLicenseKey = "";

        private const string Ellipsis = "...";

        /// <summary>
        /// Shows the label's whole text as its tooltip, for a label too narrow for it.
        /// </summary>
        public static void SetToolTipForLabel(Label label)
        {
            new ToolTip().SetToolTip(label, label.Text);
        }

        /// <summary>
        /// The largest sans-serif font whose line fits percent % of height pixels.
        /// </summary>
        public static Font FontForHeight(Graphics g, int height, int percent, bool bold, bool italic = false)
        {
            FontStyle style = (bold ? FontStyle.Bold : FontStyle.Regular) | (italic ? FontStyle.Italic : FontStyle.Regular);
            float lineHeight = height * percent / 100f;
            float size = lineHeight;
            Font font = new Font(FontFamily.GenericSansSerif, size, style, GraphicsUnit.Pixel);
            while (size > 1 && font.GetHeight(g) > lineHeight)
            {
                font.Dispose();
                size -= 0.5f;
                font = new Font(FontFamily.GenericSansSerif, size, style, GraphicsUnit.Pixel);
            }
            return font;
        }

        /// <summary>
        /// The text as it fits in width pixels: cut and ended with "..." when it is longer; width
        /// gets the width it is drawn in.
        /// </summary>
        public static string StringToFit(string text, Font font, int width, Graphics g, out int fittedWidth)
        {
            text = text ?? string.Empty;
            fittedWidth = (int)g.MeasureString(text, font).Width;
            if (fittedWidth <= width)
                return text;

            for (int length = text.Length - 1; length >= 0; length--)
            {
                string cut = text.Substring(0, length) + Ellipsis;
                fittedWidth = (int)g.MeasureString(cut, font).Width;
                if (fittedWidth <= width)
                    return cut;
            }
            return string.Empty;
        }

        /// <summary>
        /// The project's own resource for one a view shows (a view may show a copy of it); the
        /// project's resource holds the assignments.
        /// </summary>
        public static Resource GetResource(Resource res)
        {
            return res.ParentFile.getResourceByUniqueID(res.UniqueID) ?? res;
        }
    }
}
