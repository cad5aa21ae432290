namespace Velvario.GalraLix.Screens.Common
{
    public delegate void ChangedEventHandler(object sender);

    /// <summary>
    /// Describes how many items in a set are selected: none, all, or some of them.
    /// </summary>
    public enum ESelected
    {
        None = 0,
        All = 1,
        Some = 2,
    }
}
