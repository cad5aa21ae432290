/*
 * Holds one money amount as a decimal and formats it for display with the owning file's currency
 * settings. The double and long constructors convert to decimal first, and subtraction yields a
 * new cost tied to the left operand's file.
 */
using System;
using System.Globalization;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// An amount of money, written with the file's currency symbol and digits.
    /// </summary>
    public class MPPCost
    {
        public MPPCost(MPPFile file, decimal cost)
        {
            ParentFile = file;
            Cost = cost;
        }

        /// <summary>
        /// Converting a double to decimal throws OverflowException for NaN, infinity or values
        /// beyond decimal's range.
        /// </summary>
        public MPPCost(MPPFile file, double cost) : this(file, (decimal)cost)
        {
        }

        public MPPCost(MPPFile file, long cost) : this(file, (decimal)cost)
        {
        }

        public MPPFile ParentFile { get; }

        public decimal Cost { get; set; }

        /// <summary>
        /// The result keeps a's file and its currency; b's file is ignored.
        /// </summary>
        public static MPPCost operator -(MPPCost a, MPPCost b)
        {
            return new MPPCost(a.ParentFile, a.Cost - b.Cost);
        }

        public override string ToString()
        {
            // Without a parent file, a new CurrencySettings supplies the symbol, digit count and
            // position.
            CurrencySettings currency = ParentFile?.CurrencySettings ?? new CurrencySettings();
            // The absolute value is formatted so that the sign can be placed ahead of the symbol.
            // Digits use the current culture's separators.
            string amount = Math.Abs(Cost).ToString("N" + currency.CurrencyDigits, CultureInfo.CurrentCulture);
            string sign = Cost < 0 ? "-" : string.Empty;
            // Example, with symbol "€", 2 digits, position 2 and Cost -1234.5 in an English
            // culture: "-€ 1,234.50". Position 1 gives "-1,234.50€", and any other position gives
            // "-€1,234.50".
            switch (currency.SymbolPosition)
            {
                case 1: return sign + amount + currency.CurrencySymbol;
                case 2: return sign + currency.CurrencySymbol + " " + amount;
                case 3: return sign + amount + " " + currency.CurrencySymbol;
                default: return sign + currency.CurrencySymbol + amount;
            }
        }
    }
}
