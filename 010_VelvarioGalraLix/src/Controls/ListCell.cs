namespace Velvario.GalraLix.Controls
{
    /// <summary>
    /// A cell of a list (one field of one of its rows), used as a key to what the cell shows.
    /// </summary>
    public class ListCell
    {
    }
}
