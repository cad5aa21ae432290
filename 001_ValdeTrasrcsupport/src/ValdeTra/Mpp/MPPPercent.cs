using System;

namespace ValdeTra.Mpp
{
    public class MPPPercent
    {
        public MPPPercent(MPPFile file, decimal percent)
        {
            Percent = percent;
        }

        public MPPPercent(MPPFile file, double percent) : this(file, (decimal)percent)
        {
        }

        public MPPPercent(MPPFile file, int percent) : this(file, (decimal)percent)
        {
        }

        public decimal Percent { get; set; }

        /// <summary>
        /// Whether the value shows as 100% (it rounds to 100 or more).
        /// </summary>
        public bool CanShow100Percent => Math.Round(Percent) >= 100;

        /// <summary>
        /// The percent divided, e.g. units of 500 (percent) by 100 give 5.
        /// </summary>
        public static decimal operator /(MPPPercent value, int divisor)
        {
            return value.Percent / divisor;
        }

        public static explicit operator int(MPPPercent value)
        {
            return (int)value.Percent;
        }

        public override string ToString()
        {
            return Percent.ToString("0.##", System.Globalization.CultureInfo.CurrentCulture) + "%";
        }
    }
}
