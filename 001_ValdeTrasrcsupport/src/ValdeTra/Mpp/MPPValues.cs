using System;
using System.Globalization;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// An amount of work, given as MS Project keeps it (in thousandths of a minute) and held in
    /// hours.
    /// </summary>
    public class MPPWork : MPPDuration
    {
        public MPPWork(MPPFile file, double work, Resource resource = null) : base(file, (decimal)work / 60000m, TimeUnitsEnum.Hours)
        {
            Resource = resource;
        }

        public MPPWork(MPPFile file, long work) : this(file, (double)work)
        {
        }

        /// <summary>
        /// The resource whose work this is; a material resource counts units, not hours.
        /// </summary>
        public Resource Resource { get; }

        public decimal Work => Duration * 60000m;

        /// <summary>
        /// The work plus a duration's time (no work counts as none).
        /// </summary>
        public static MPPWork operator +(MPPWork work, MPPDuration duration)
        {
            decimal minutes = (work?.Minutes ?? 0) + (duration?.Minutes ?? 0);
            return new MPPWork(work?.ParentFile ?? duration?.ParentFile, (double)(minutes * 1000), work?.Resource);
        }

        public override string ToString()
        {
            return Resource != null && !Resource.IsWork() ? Duration.ToString("0.##", CultureInfo.CurrentCulture) + " " + Resource.MaterialLabel : base.ToString();
        }
    }

    public class MPPNumber
    {
        public MPPNumber(MPPFile file, decimal number)
        {
            Number = number;
        }

        public MPPNumber(MPPFile file, double number) : this(file, (decimal)number)
        {
        }

        public decimal Number { get; set; }

        public override string ToString()
        {
            return Number.ToString(CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// A pay rate: an amount per time unit (format 2 minute, 3 hour, 4 day, 5 week, 7 month,
    /// 8 year; other formats count per hour).
    /// </summary>
    public class MPPRate : MPPCost
    {
        public MPPRate(MPPFile file, double amount, int format = 3) : base(file, amount)
        {
            Format = format;
        }

        public int Format { get; set; }
    }

    /// <summary>
    /// A project default rate: amount and time unit code.
    /// </summary>
    public class MPXRate
    {
        public MPXRate(double amount, short units)
        {
            Amount = amount;
            Units = units;
        }

        public double Amount { get; }

        public short Units { get; }
    }
}
