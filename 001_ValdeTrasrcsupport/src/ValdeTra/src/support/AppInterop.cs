using System;

namespace ValdeTra.src.support
{
    /// <summary>
    /// Hooks into the running program for components that have no reference to its main window;
    /// the program sets them when it starts.
    /// </summary>
    public static class AppInterop
    {
        /// <summary>
        /// Switches the main window to the view of this name.
        /// </summary>
        public static Action<string> SwitchToView { get; set; }

        /// <summary>
        /// The name of the view the main window shows.
        /// </summary>
        public static Func<string> GetCurrentViewName { get; set; }
    }
}
