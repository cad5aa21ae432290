namespace ValdeTra.src.schedule.MultipleBaselines
{
    /// <summary>
    /// The start/finish pairs an interim plan can be copied from: a baseline's, the scheduled
    /// Start/Finish, or an interim plan's StartN/FinishN.
    /// </summary>
    public enum InterimCopyFieldsCategory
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
        Start_Finish,
        Start1_Finish1,
        Start2_Finish2,
        Start3_Finish3,
        Start4_Finish4,
        Start5_Finish5,
        Start6_Finish6,
        Start7_Finish7,
        Start8_Finish8,
        Start9_Finish9,
        Start10_Finish10,
    }
}
