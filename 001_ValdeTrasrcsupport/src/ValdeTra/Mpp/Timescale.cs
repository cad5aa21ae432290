namespace ValdeTra.Mpp
{
    /// <summary>
    /// Timescale units from the finest to the coarsest.
    /// </summary>
    public enum TimescaleUnits
    {
        HOURS,
        DAYS,
        WEEKS,
        MONTHS,
    }

    public class TimescaleTier
    {
        public TimescaleUnits Units { get; set; }
    }

    /// <summary>
    /// The tiers of a chart's timescale (by default weeks over days).
    /// </summary>
    public class Timescale
    {
        /// <summary>
        /// The height of the timescale (the chart's column headers) in pixels.
        /// </summary>
        public int Height { get; set; } = 36;

        public TimescaleTier MiddleTier { get; } = new TimescaleTier { Units = TimescaleUnits.WEEKS };

        public TimescaleTier BottomTier { get; } = new TimescaleTier { Units = TimescaleUnits.DAYS };

        /// <summary>
        /// Whether the bottom tier shows; without it the middle tier is the finest.
        /// </summary>
        public bool ShowBottomTier { get; set; } = true;
    }
}
