namespace ValdeTra.support.Validators
{
    public interface IValidator
    {
        Duration GetValidatedUserInput(string text);
    }

    /// <summary>
    /// A typed duration: the amount and the unit it was typed in.
    /// </summary>
    public class Duration
    {
        public float Time { get; set; }

        public DurationTimeUnits TimeUnit { get; set; }
    }

    /// <summary>
    /// The names a duration unit is shown with; a bare number has a unit without names. Two
    /// units are equal when their names are.
    /// </summary>
    public class DurationTimeUnits
    {
        public DurationTimeUnits(string singularTimeUnit, string pluralTimeUnit)
        {
            SingularTimeUnit = singularTimeUnit;
            PluralTimeUnit = pluralTimeUnit;
        }

        public string SingularTimeUnit { get; }

        public string PluralTimeUnit { get; }

        public override bool Equals(object obj)
        {
            return obj is DurationTimeUnits other && other.SingularTimeUnit == SingularTimeUnit && other.PluralTimeUnit == PluralTimeUnit;
        }

        public override int GetHashCode()
        {
            return SingularTimeUnit?.GetHashCode() ?? 0;
        }

        public static bool operator ==(DurationTimeUnits a, DurationTimeUnits b)
        {
            return a is null ? b is null : a.Equals(b);
        }

        public static bool operator !=(DurationTimeUnits a, DurationTimeUnits b)
        {
            return !(a == b);
        }
    }
}
