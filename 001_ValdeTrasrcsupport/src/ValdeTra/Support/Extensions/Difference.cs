namespace ValdeTra.Support.Extensions
{
    /// <summary>
    /// One way an external task's copy in this project differs from the task in its own
    /// project, as the Links Between Projects dialog lists it.
    /// </summary>
    public class Difference
    {
        public Difference(string textToDisplay)
        {
            TextToDisplay = textToDisplay;
        }

        public string TextToDisplay { get; }
    }
}
