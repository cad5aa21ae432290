namespace ValdeTra.src.mpp.Agile
{
    /// <summary>
    /// A status column of the task board. A task moved into a column with a PercentComplete
    /// takes that % complete.
    /// </summary>
    public class BoardColumn
    {
        public BoardColumn(int uniqueId, string title, int? percentComplete = null)
        {
            UniqueId = uniqueId;
            Title = title;
            PercentComplete = percentComplete;
        }

        public int UniqueId { get; }

        /// <summary>
        /// The column's position on the board, from 0 at the left.
        /// </summary>
        public int Index { get; internal set; }

        public string Title { get; private set; }

        public int? PercentComplete { get; }

        public void SetTitle(string title)
        {
            Title = title;
        }
    }
}
