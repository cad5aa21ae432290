namespace Velvario.Print
{
    /// <summary>
    /// The order a grid is printed in when it spans several pages: across first, or down first.
    /// </summary>
    public enum PrintDirection
    {
        Horizontal,
        Vertical,
    }
}
