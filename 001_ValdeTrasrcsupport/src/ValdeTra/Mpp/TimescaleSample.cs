namespace ValdeTra.Mpp
{
    /// <summary>
    /// One date format offered for a timescale: its ID and the sample date written in it, which is
    /// what a list shows.
    /// </summary>
    public class TimescaleSample
    {
        public TimescaleSample(int id, string sample)
        {
            ID = id;
            Sample = sample;
        }

        public int ID { get; }

        public string Sample { get; }

        public override string ToString()
        {
            return Sample;
        }
    }
}
