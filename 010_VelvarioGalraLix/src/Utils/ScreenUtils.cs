/*
 * Measures display scaling on the primary screen in three ways: a device-caps height ratio, a
 * WinForms-to-WPF width ratio and the desktop DPI. GetScreenScalingInfo combines them into a
 * tracking record; it reports any failure to tracking and returns null instead of throwing.
 */
using ValdeTra.src.support.Tracking;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Utils
{
    public static class ScreenUtils
    {
        /// <summary>
        /// GDI GetDeviceCaps index values for the logical and the physical vertical resolution.
        /// </summary>
        public enum DeviceCaps : int
        {
            VERTRES = 10,
            DESKTOPVERTRES = 117,
        }

        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        public static float GetScreenScalingFactor()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr desktop = g.GetHdc();

                int logicalHeight = GetDeviceCaps(desktop, (int)DeviceCaps.VERTRES);
                int physicalHeight = GetDeviceCaps(desktop, (int)DeviceCaps.DESKTOPVERTRES);

                g.ReleaseHdc(desktop);

                // Example: 1080 physical rows over 864 logical rows gives 1.25.
                return (float)physicalHeight / logicalHeight;
            }
        }

        public static int GetWindowsScaling()
        {
            // WinForms reports pixels and WPF reports device-independent units, so 1920 over 1536
            // gives 125. The quotient is truncated to an int.
            return (int)(100 * Screen.PrimaryScreen.Bounds.Width / SystemParameters.PrimaryScreenWidth);
        }

        public static DpiInfo GetDpiInfo()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                float dpiX = g.DpiX;
                float dpiY = g.DpiY;

                return new DpiInfo() { DpiX = dpiX, DpiY = dpiY };
            }
        }

        public static Tracking.ScreenScalingInfo GetScreenScalingInfo()
        {    
            try
            {
                // Everything is gathered inside the try, so any exception from the three
                // measurements makes the whole method return null.
                DpiInfo dpiInfo = GetDpiInfo();

                return new Tracking.ScreenScalingInfo
                {
                    ScalingFactor = GetScreenScalingFactor(),
                    WindowsScaling = GetWindowsScaling(),
                    DpiX = dpiInfo.DpiX,
                    DpiY = dpiInfo.DpiY
                };
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }

            return null;
        }

        public class DpiInfo
        {
            public float DpiX { get; set; }
            public float DpiY { get; set; }
        }

    }
}
