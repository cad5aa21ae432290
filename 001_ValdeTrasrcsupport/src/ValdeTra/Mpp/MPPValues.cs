using System;
using System.Globalization;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A cost in the project's currency.
    /// </summary>
    public class MPPCost
    {
        public MPPCost(MPPFile file, decimal cost)
        {
            ParentFile = file;
            Cost = cost;
        }

        public MPPCost(MPPFile file, double cost) : this(file, (decimal)cost)
        {
        }

        public MPPCost(MPPFile file, long cost) : this(file, (decimal)cost)
        {
        }

        public MPPFile ParentFile { get; }

        public decimal Cost { get; set; }

        public static MPPCost operator -(MPPCost a, MPPCost b)
        {
            return new MPPCost(a.ParentFile, a.Cost - b.Cost);
        }

        public override string ToString()
        {
            CurrencySettings c = ParentFile?.CurrencySettings ?? new CurrencySettings();
            string amount = Cost.ToString("N" + c.CurrencyDigits, CultureInfo.CurrentCulture);
            return c.SymbolPosition == 0 ? c.CurrencySymbol + amount : amount + c.CurrencySymbol;
        }
    }

    /// <summary>
    /// An amount of work, kept as MS Project keeps it: in thousandths of a minute.
    /// </summary>
    public class MPPWork
    {
        public MPPWork(MPPFile file, double work, Resource resource = null)
        {
            ParentFile = file;
            Work = (decimal)work;
            Resource = resource;
        }

        public MPPWork(MPPFile file, long work) : this(file, (double)work)
        {
        }

        public MPPFile ParentFile { get; }

        public decimal Work { get; set; }

        /// <summary>
        /// The resource whose work this is; a material resource counts units, not hours.
        /// </summary>
        public Resource Resource { get; }

        public decimal Hours => Work / 60000m;

        public override string ToString()
        {
            return Resource != null && !Resource.IsWork()
                ? (Work / 60000m).ToString("0.##", CultureInfo.CurrentCulture) + " " + Resource.MaterialLabel
                : Hours.ToString("0.##", CultureInfo.CurrentCulture) + " h";
        }
    }

    public class MPPNumber
    {
        public MPPNumber(MPPFile file, decimal number)
        {
            ParentFile = file;
            Number = number;
        }

        public MPPNumber(MPPFile file, double number) : this(file, (decimal)number)
        {
        }

        public MPPFile ParentFile { get; }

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
    public class MPPRate
    {
        public MPPRate(MPPFile file, double amount, int format = 3)
        {
            ParentFile = file;
            Amount = (decimal)amount;
            Format = format;
        }

        public MPPFile ParentFile { get; }

        public decimal Amount { get; set; }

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
