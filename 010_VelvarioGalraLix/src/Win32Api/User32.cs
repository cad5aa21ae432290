/*
 * Declares P/Invoke bindings to user32.dll covering window lookup, reparenting, moving,
 * client-area size, reading class names and titles, enumerating a thread's windows, and WinEvent
 * hooks. The RECT struct and the two callback delegates match the native shapes these calls
 * expect.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Win32Api
{
    public static class User32
    {
        public const string User32Dll = "user32.dll";
        /// <summary>
        /// With this flag the hook callback runs in the caller's own process, so SetWinEventHook
        /// can be given IntPtr.Zero as its module handle.
        /// </summary>
        public const int WINEVENT_OUTOFCONTEXT = 0;

        [DllImport(User32Dll, EntryPoint = "GetClientRect")]
        public static extern bool GetClientRect(IntPtr hWnd, out RECT rc);

        /// <summary>
        /// The delegate passed here must stay referenced for as long as the hook is installed, or
        /// the garbage collector may collect it while native code still calls it. A zero result
        /// means failure, and a non-zero handle must later go to UnhookWinEvent.
        /// </summary>
        [DllImport(User32Dll, EntryPoint = "SetWinEventHook")]
        public static extern IntPtr SetWinEventHook(int eventMin, int eventMax, IntPtr hmodWinEventProc, WinEventProcDelegate lpfnWinEventProc, int idProcess, int idThread, int dwFlags);

        [DllImport(User32Dll, EntryPoint = "UnhookWinEvent")]
        public static extern bool UnhookWinEvent(IntPtr hWinEventHook);

        [DllImport(User32Dll, EntryPoint = "MoveWindow")]
        public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int w, int h, bool repaint);

        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error read the failure reason after a zero
        /// result.
        /// </summary>
        [DllImport(User32Dll, EntryPoint = "FindWindowEx", SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport(User32Dll, EntryPoint = "SetParent", SetLastError = true)]
        public static extern IntPtr SetParent(IntPtr hwndChild, IntPtr hwndNewParent);

        [DllImport(User32Dll, EntryPoint = "GetParent", SetLastError = true)]
        public static extern IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// No CharSet is given, so the default ANSI marshaling applies here, unlike GetWindowText.
        /// The buffer needs a capacity of at least buflen.
        /// </summary>
        [DllImport(User32Dll, EntryPoint = "GetClassName")]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder buffer, int buflen);

        /// <summary>
        /// Unicode marshaling binds GetWindowTextW. nMaxCount counts the terminating null, so a
        /// builder with capacity 256 returns at most 255 characters.
        /// </summary>
        [DllImport(User32Dll, EntryPoint = "GetWindowText", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Enumeration stops as soon as the callback returns false.
        /// </summary>
        [DllImport(User32Dll, EntryPoint = "EnumThreadWindows")]
        public static extern bool EnumThreadWindows(int dwThreadId, EnumThreadWndProcDelegate lpfn, IntPtr lParam);

        public delegate bool EnumThreadWndProcDelegate(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// The fields follow the native RECT layout order. For GetClientRect, Left and Top are 0,
        /// so Right and Bottom give the width and height.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// This matches the native WinEvent callback. idObject and idChild identify the object
        /// within hwnd that raised eventType.
        /// </summary>
        public delegate void WinEventProcDelegate(IntPtr hWinEventHook, int eventType, IntPtr hwnd, int idObject, int idChild, int dwEventThread, int dwmsEventTime);
    }
}
