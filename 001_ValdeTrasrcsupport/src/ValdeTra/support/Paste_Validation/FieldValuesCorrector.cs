using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace ValdeTra.support.Paste_Validation
{
    /// <summary>
    /// Puts pasted text in the form the fields read.
    /// </summary>
    public static class FieldValuesCorrector
    {
        private static readonly Regex predecessor = new Regex(@"^\s*(\d+)\s*(FS|SS|FF|SF)?\s*(?:([+-])\s*(\d*[.,]?\d+)\s*([a-z]*)\s*(\??))?\s*$", RegexOptions.IgnoreCase);

        private static readonly (string word, string unit)[] units =
        {
            ("minute", "m"), ("min", "m"), ("hour", "h"), ("hr", "h"), ("day", "d"), ("week", "w"), ("wk", "w"), ("month", "mo"), ("mon", "mo"),
        };

        /// <summary>
        /// A predecessor list as another program writes it ("2FS+1,5 days;3ss") in the form the
        /// Predecessors field reads ("2FS+1.5d,3SS"): items split at semicolons where there are
        /// any (the lags may then have decimal commas, written as points), else at commas; link
        /// types in capitals; lag units (words, plural or elapsed) as their abbreviations. An
        /// item that is no predecessor gives a FormatException.
        /// </summary>
        public static string GetCorrectPredecessorValue(string value)
        {
            char separator = value.Contains(";") ? ';' : ',';
            return string.Join(",", value.Split(separator).Where(item => item.Trim().Length > 0).Select(CorrectPredecessor));
        }

        private static string CorrectPredecessor(string item)
        {
            Match m = predecessor.Match(item);
            if (!m.Success)
            {
                throw new FormatException(item);
            }
            string text = m.Groups[1].Value + m.Groups[2].Value.ToUpperInvariant();
            if (m.Groups[3].Success)
            {
                text += m.Groups[3].Value + m.Groups[4].Value.Replace(',', '.') + Unit(m.Groups[5].Value.ToLowerInvariant()) + m.Groups[6].Value;
            }
            return text;
        }

        /// <summary>
        /// The abbreviation of a unit word; "e" before it marks an elapsed unit. A word that is
        /// no unit is kept.
        /// </summary>
        private static string Unit(string word)
        {
            bool elapsed = word.StartsWith("e", StringComparison.Ordinal) && units.Any(u => Matches(word.Substring(1), u.word));
            string plain = elapsed ? word.Substring(1) : word;
            foreach (var (unitWord, unit) in units)
            {
                if (Matches(plain, unitWord))
                {
                    return (elapsed ? "e" : string.Empty) + unit;
                }
            }
            return word;
        }

        private static bool Matches(string word, string unitWord)
        {
            return word == unitWord || word == unitWord + "s";
        }
    }
}
