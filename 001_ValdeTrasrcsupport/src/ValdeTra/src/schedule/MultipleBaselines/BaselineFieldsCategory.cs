namespace ValdeTra.src.schedule.MultipleBaselines
{
    /// <summary>
    /// The eleven baselines a task keeps; each name is the prefix of its Task fields
    /// (BaselineStart, Baseline1Start ...). The values index MPPFile.BaselineLastSaveDate.
    /// </summary>
    public enum BaselineFieldsCategory
    {
        Baseline,
        Baseline1,
        Baseline2,
        Baseline3,
        Baseline4,
        Baseline5,
        Baseline6,
        Baseline7,
        Baseline8,
        Baseline9,
        Baseline10,
    }
}
