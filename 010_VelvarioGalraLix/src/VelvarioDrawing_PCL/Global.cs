namespace VelvarioDrawing_PCL
{
    /// <summary>
    /// What the host application tells the portable controls.
    /// </summary>
    public static class Global
    {
        public static readonly GlobalApp app = new GlobalApp();
    }

    public class GlobalApp
    {
        /// <summary>
        /// Set while a view is filled again after its filter or sort changed.
        /// </summary>
        public bool SwitchFill { get; set; }
    }
}
