namespace ValdeTra.Support.Extensions
{
    /// <summary>
    /// Which end of a link to another project the external task is.
    /// </summary>
    public enum LinkType
    {
        Predecessor,
        Successor,
    }
}
