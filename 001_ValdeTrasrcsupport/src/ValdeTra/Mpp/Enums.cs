namespace ValdeTra.Mpp
{
    /// <summary>
    /// Duration units; the values are the DurationFormat codes of MS Project XML.
    /// </summary>
    public enum TimeUnitsEnum
    {
        Minutes = 3,
        ElapsedMinutes = 4,
        Hours = 5,
        ElapsedHours = 6,
        Days = 7,
        ElapsedDays = 8,
        Weeks = 9,
        ElapsedWeeks = 10,
        Months = 11,
        ElapsedMonths = 12,
    }

    /// <summary>
    /// Link types; the values are the PredecessorLink Type codes of MS Project XML.
    /// </summary>
    public enum RelationEnum
    {
        FinishToFinish = 0,
        FinishToStart = 1,
        StartToFinish = 2,
        StartToStart = 3,
    }

    public enum MPPStatusTypeEnum
    {
        Complete = 0,
        OnSchedule = 1,
        Late = 2,
        Future = 3,
    }

    public enum PageSetupTimescaleType
    {
        All,
        Dates,
    }
}
