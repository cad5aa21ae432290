using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTra.Mpp
{
    public class Options
    {
        public Options()
        {
        }

        /// <summary>
        /// Options from an MS Project options block; an empty block keeps every default.
        /// </summary>
        public Options(byte[] data)
        {
        }

        public Options(OptionsSchedule schedule, OptionsEdit edit)
        {
            Schedule = schedule;
            Edit = edit;
        }

        public OptionsEdit Edit { get; } = new OptionsEdit();

        public OptionsSchedule Schedule { get; } = new OptionsSchedule();
    }

    /// <summary>
    /// How time units are labelled: each TimeUnits_ value picks the short, middle or long label
    /// (language keys kDate_0_Days, kDate_1_Days, kDate_2_Days and so on).
    /// </summary>
    public class OptionsEdit
    {
        public int TimeUnits_Minutes { get; set; } = 1;

        public int TimeUnits_Hours { get; set; } = 1;

        public int TimeUnits_Days { get; set; } = 2;

        public int TimeUnits_Weeks { get; set; } = 1;

        public int TimeUnits_Months { get; set; } = 1;

        public int TimeUnits_Years { get; set; } = 1;

        public bool TimeUnits_AddSpaceBeforeLabel { get; set; } = true;
    }

    /// <summary>
    /// The units durations and work are entered in.
    /// </summary>
    public class OptionsSchedule
    {
        public OptionsSchedule()
        {
        }

        public OptionsSchedule(TimeUnitsEnum workUnits, TimeUnitsEnum durationUnits)
        {
            WorkTypeUnits = workUnits;
            DurationTypeUnits = durationUnits;
        }

        public TimeUnitsEnum DurationTypeUnits { get; set; } = TimeUnitsEnum.Days;

        public TimeUnitsEnum WorkTypeUnits { get; set; } = TimeUnitsEnum.Hours;
    }

    public class CurrencySettings
    {
        private static readonly (string code, string symbol)[] currencies =
        {
            ("USD", "$"), ("EUR", "\u20ac"), ("GBP", "\u00a3"), ("JPY", "\u00a5"), ("CHF", "CHF"), ("CAD", "$"), ("AUD", "$"),
            ("CNY", "\u00a5"), ("INR", "\u20b9"), ("BRL", "R$"), ("MXN", "$"), ("SEK", "kr"), ("NOK", "kr"), ("DKK", "kr"), ("PLN", "z\u0142"),
        };

        /// <summary>
        /// The currencies a project may be in, by ISO code.
        /// </summary>
        public static readonly string[] CURRENCIES = currencies.Select(c => c.code).ToArray();

        /// <summary>
        /// The currencies' symbols by code, in the order of CURRENCIES.
        /// </summary>
        public static Dictionary<string, string> GetCurrenciesDictionary()
        {
            return currencies.ToDictionary(c => c.code, c => c.symbol);
        }

        /// <summary>
        /// The index of the project's currency in CURRENCIES.
        /// </summary>
        public int CurrencyName { get; set; }

        /// <summary>
        /// Makes the currency with that code the project's, with its symbol; an unknown code
        /// changes nothing.
        /// </summary>
        public string getCurrencyName()
        {
            return CURRENCIES[CurrencyName];
        }

        public void setCurrencyName(string code)
        {
            int index = Array.IndexOf(CURRENCIES, code);
            if (index >= 0)
            {
                CurrencyName = index;
                CurrencySymbol = currencies[index].symbol;
            }
        }

        public string CurrencySymbol { get; set; } = "$";

        public int CurrencyDigits { get; set; } = 2;

        /// <summary>
        /// 0 before the amount ($1), 1 after (1$), 2 before with a space ($ 1), 3 after with a space (1 $).
        /// </summary>
        public int SymbolPosition { get; set; }
    }
}
