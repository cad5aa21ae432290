/*
 * A colour held as one packed int, with each channel read back by shifting and masking. The named
 * colours and the three-argument FromArgb always use alpha 255.
 */
namespace VelvarioDrawing_PCL.PseudoDrawing
{
    /// <summary>
    /// A colour as alpha, red, green and blue, packed as 0xAARRGGBB.
    /// </summary>
    public struct Color
    {
        private readonly int argb;

        private Color(int argb)
        {
            this.argb = argb;
        }

        public static readonly Color White = FromArgb(255, 255, 255);
        public static readonly Color Black = FromArgb(0, 0, 0);
        public static readonly Color LightGray = FromArgb(211, 211, 211);
        public static readonly Color Gray = FromArgb(128, 128, 128);

        /// <summary>
        /// An opaque colour's int is negative, but the shift followed by &amp; 0xFF still yields
        /// 255; White's 0xFFFFFFFF gives A 255.
        /// </summary>
        public int A => (argb >> 24) & 0xFF;

        public int R => (argb >> 16) & 0xFF;

        public int G => (argb >> 8) & 0xFF;

        public int B => argb & 0xFF;

        public static Color FromArgb(int argb)
        {
            return new Color(argb);
        }

        public static Color FromArgb(int red, int green, int blue)
        {
            // Components are shifted in unmasked, so each must be 0 to 255 to stay in its byte;
            // LightGray's 211s give 0xFFD3D3D3.
            return new Color(unchecked((int)0xFF000000) | (red << 16) | (green << 8) | blue);
        }

        public int ToArgb()
        {
            return argb;
        }
    }
}
