namespace ValdeTra.Enums
{
    public static class PrintEnums
    {
        /// <summary>
        /// What print settings are for: a view, or the reports.
        /// </summary>
        public enum SettingType
        {
            View,
            Reports,
        }

        /// <summary>
        /// How a printout is sized: as shown, adjusted to a percentage, or fitted to pages.
        /// </summary>
        public enum ScalingType
        {
            Normal,
            Adjust,
            Fit,
        }
    }
}
