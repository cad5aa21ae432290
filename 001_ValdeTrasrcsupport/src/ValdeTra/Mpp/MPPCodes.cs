/*
 * Holds the MS Project code sets used by tasks, resources and assignments as enums, each with a
 * small wrapper class that stores one value. The int constructors cast the raw file code straight
 * to the enum with no range check, so an unknown code survives as an unnamed enum value instead of
 * throwing. The MPPFile arguments are accepted for a uniform constructor shape but are not stored.
 */
namespace ValdeTra.Mpp
{
    /// <summary>
    /// Numbering starts at 1, so a raw code of 0 is not a named member.
    /// </summary>
    public enum MPPAccrueAtEnum { Start = 1, End = 2, Prorated = 3 }

    /// <summary>
    /// Committed is 0, so default(MPPBookingTypeEnum) is Committed.
    /// </summary>
    public enum MPPBookingTypeEnum { Committed = 0, Proposed = 1 }

    public enum MPPCostRateTableEnum { TableA }

    public enum MPPWorkgroupEnum { Default, None }

    /// <summary>
    /// Implicit values: FixedUnits is 0, FixedDuration 1, FixedWork 2.
    /// </summary>
    public enum MPPTaskTypeEnum { FixedUnits, FixedDuration, FixedWork }

    /// <summary>
    /// Implicit values from Flat, which is 0, up to Contoured, which is 8.
    /// </summary>
    public enum MPPWorkContourEnum { Flat, BackLoaded, FrontLoaded, DoublePeak, EarlyPeak, LatePeak, Bell, Turtle, Contoured }

    /// <summary>
    /// Task constraints; the values are the ConstraintType codes of MS Project XML.
    /// </summary>
    public enum ConstraintTypeEnum { AsSoonAsPossible, AsLateAsPossible, MustStartOn, MustFinishOn, StartNoEarlierThan, StartNoLaterThan, FinishNoEarlierThan, FinishNoLaterThan }

    /// <summary>
    /// The members are indexes counted from 0, as with ConstraintTypeEnum.
    /// </summary>
    public enum MPPEarnedValueMethodEnum { PercentComplete, PhysicalPercentComplete }

    public class MPPAccrueAt
    {
        /// <summary>
        /// Example: value 3 gives Prorated, while value 0 gives an unnamed AccrueAt.
        /// </summary>
        public MPPAccrueAt(MPPFile file, int value) { AccrueAt = (MPPAccrueAtEnum)value; }
        public MPPAccrueAtEnum AccrueAt { get; set; }
    }

    /// <summary>
    /// How a task's fixed cost accrues (the MS Project codes, as MPPAccrueAt).
    /// </summary>
    public class MPPAccrueType
    {
        /// <summary>
        /// Same cast as MPPAccrueAt, but without a file argument.
        /// </summary>
        public MPPAccrueType(int value) { AccrueAt = (MPPAccrueAtEnum)value; }
        public MPPAccrueAtEnum AccrueAt { get; set; }
    }

    public class MPPBookingType
    {
        public MPPBookingType(MPPFile file, MPPBookingTypeEnum value) { BookingType = value; }
        public MPPBookingType(MPPFile file, int value) : this(file, (MPPBookingTypeEnum)value) { }
        public MPPBookingTypeEnum BookingType { get; set; }
    }

    public class MPPCostRateTable
    {
        public MPPCostRateTable(MPPFile file, MPPCostRateTableEnum value) { Table = value; }
        public MPPCostRateTableEnum Table { get; set; }
    }

    public class MPPWorkgroup
    {
        public MPPWorkgroup(MPPFile file, MPPWorkgroupEnum value) { Workgroup = value; }
        public MPPWorkgroupEnum Workgroup { get; set; }
    }

    public class MPPTaskType
    {
        public MPPTaskType(MPPFile file, int value) { TaskType = (MPPTaskTypeEnum)value; }
        public MPPTaskType(MPPFile file, MPPTaskTypeEnum value) { TaskType = value; }
        public MPPTaskTypeEnum TaskType { get; set; }
    }

    public class MPPWorkContour
    {
        public MPPWorkContour(MPPFile file, int value) { WorkContour = (MPPWorkContourEnum)value; }
        public MPPWorkContourEnum WorkContour { get; set; }
    }

    public class MPPConstraintType
    {
        public MPPConstraintType(MPPFile file, int value) { Type = (ConstraintTypeEnum)value; }
        public MPPConstraintType(MPPFile file, ConstraintTypeEnum value) { Type = value; }
        public ConstraintTypeEnum Type { get; set; }
        /// <summary>
        /// Returns the member name, such as "MustStartOn". A value outside the enum prints as its
        /// number.
        /// </summary>
        public override string ToString() => Type.ToString();
    }

    public class MPPEarnedValueMethod
    {
        public MPPEarnedValueMethod(MPPFile file, MPPEarnedValueMethodEnum value) { Method = value; }
        public MPPEarnedValueMethod(MPPFile file, int value) : this(file, (MPPEarnedValueMethodEnum)value) { }
        public MPPEarnedValueMethodEnum Method { get; set; }
    }

}
