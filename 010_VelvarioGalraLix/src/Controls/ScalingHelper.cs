/*
 * Maps a Graphics surface's DPI to a fixed set of scaling levels and keeps the last result in a
 * static field that other controls read. DisplayScalingValue therefore reflects only the most
 * recent GetkDisplayScaling call. It also derives a width that grows 4 pixels per 25% step.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    public static class ScalingHelper
    {
        public enum DisplayScaling
        {
            None = 0,
            Scaling100 = 96, // 100% scaling
            Scaling125 = 120, // 125% scaling
            Scaling150 = 144, // 150% scaling
            Scaling200 = 192 // 200% scaling
        }
        public static DisplayScaling DisplayScalingValue;

        public static DisplayScaling GetkDisplayScaling(Graphics g)
        {
            float dpiX = g.DpiX;
            // Only 96, 120, 144 and 192 DPI are kept as-is; any other value, such as 168, becomes
            // None.
            DisplayScalingValue = (DisplayScaling)(System.Enum.IsDefined(typeof(DisplayScaling), (int)dpiX) ? (int)dpiX : 0);
            return DisplayScalingValue;
        }

        public static int CalculateWidthBasedOnScaling(DisplayScaling scaling)
        {
            const int baseScaling = (int)DisplayScaling.Scaling100;
            const int baseWidth = 12;
            const int scalingStep = 24; // correcponds to 25% scaling

            if (scaling == DisplayScaling.None)
            {
                return baseWidth;
            }

            // the closer scaling to 100% the less value should be added
  
            int extraSteps = ((int)scaling - baseScaling) / scalingStep;
            // Example: Scaling150 gives (144 - 96) / 24 = 2 steps, so the width is 12 + 2 * 4 =
            // 20.
            return baseWidth + extraSteps * 4;
        }
    }

}
