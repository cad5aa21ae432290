using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// Drawing and text helpers shared by the tell-me controls and the half-size ribbon buttons.
    /// </summary>
    public static class TellMeControlHelper
    {
        /// <summary>
        /// A copy of the image drawn with its alpha scaled by opacity (0 transparent, 1 as is).
        /// </summary>
        public static Image SetImageOpacity(Image image, float opacity)
        {
            Bitmap result = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                ColorMatrix matrix = new ColorMatrix { Matrix33 = opacity };
                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }

        /// <summary>
        /// A one-line title for a half-size button: line breaks (written or as markup) become
        /// spaces, mnemonic ampersands go, runs of spaces shrink to one.
        /// </summary>
        public static string GetCorrectTitle(string title)
        {
            string text = Regex.Replace(title, "<br\\s*/?>|\\\\n|\\r?\\n", " ", RegexOptions.IgnoreCase);
            text = text.Replace("&", string.Empty);
            return Regex.Replace(text, " {2,}", " ").Trim();
        }

        /// <summary>
        /// The top of the tell-me button: 2 pixels at 100% scaling, one more for each 25% step
        /// above it.
        /// </summary>
        public static int CalculateYBasedOnScaling(Graphics g)
        {
            ScalingHelper.DisplayScaling scaling = ScalingHelper.GetkDisplayScaling(g);
            if (scaling == ScalingHelper.DisplayScaling.None)
            {
                scaling = ScalingHelper.DisplayScaling.Scaling100;
            }
            return 2 + ((int)scaling - (int)ScalingHelper.DisplayScaling.Scaling100) / 24;
        }
    }
}
