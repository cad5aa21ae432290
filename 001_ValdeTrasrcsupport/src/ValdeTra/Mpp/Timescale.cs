namespace ValdeTra.Mpp
{
    /// <summary>
    /// Timescale units from the finest to the coarsest.
    /// </summary>
    public enum TimescaleUnits
    {
        MINUTES,
        HOURS,
        DAYS,
        WEEKS,
        THIRDS_OF_MONTHS,
        MONTHS,
        QUARTERS,
        HALF_YEARS,
        YEARS,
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
        public TimescaleTier TopTier { get; } = new TimescaleTier { Units = TimescaleUnits.MONTHS };

        public TimescaleTier MiddleTier { get; } = new TimescaleTier { Units = TimescaleUnits.WEEKS };

        public TimescaleTier BottomTier { get; } = new TimescaleTier { Units = TimescaleUnits.DAYS };
    }
}
