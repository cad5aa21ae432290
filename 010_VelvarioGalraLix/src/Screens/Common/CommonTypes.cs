namespace Velvario.GalraLix.Screens.Common
{
    public delegate void ChangedEventHandler(object sender);

    /// <summary>
    /// A row now spans rows lines of text (wrapped text or a larger font); rowIndex is its index
    /// in TRows.
    /// </summary>
    public delegate void DelegateNumberOfRowsForRowChanged(int rowIndex, int rows);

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
