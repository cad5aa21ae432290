namespace ValdeTra.Mpp
{
    /// <summary>
    /// The filter applied to a view.
    /// </summary>
    public class Filter
    {
        public bool RequestValues { get; set; }
    }
}
