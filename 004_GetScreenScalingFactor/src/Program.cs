/*
 * Computes the display scaling factor by dividing the desktop's physical pixel height by its
 * logical height from GDI, then prints it.
 */
using System;
using System.Runtime.InteropServices;

namespace GetScreenScalingFactor
{
    class Program
    {
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        public enum DeviceCaps
        {
            VERTRES = 10,
            DESKTOPVERTRES = 117
        }

        public static float GetScreenScalingFactor()
        {
            using (var g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                var desktop = g.GetHdc();
                int LogicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCaps.VERTRES);
                int PhysicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCaps.DESKTOPVERTRES);
                // The device context must be released before the Graphics is disposed.
                g.ReleaseHdc(desktop);

                // The float cast keeps the fraction, so 2160 / 1440 gives 1.5.
                return PhysicalScreenHeight / (float)LogicalScreenHeight;
            }
        }
        static void Main(string[] args)
        {
            Console.WriteLine(GetScreenScalingFactor());
        }
    }
}
