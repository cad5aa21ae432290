using System;
using System.Globalization;
using ValdeTra.Mpp;

namespace ValdeTra.support.Validators
{
    /// <summary>
    /// Reads a typed % complete, with or without "%", as a whole number from 0 to the maximum.
    /// </summary>
    public class CompleteValidator
    {
        private readonly Lang lang;

        public CompleteValidator(Lang lang)
        {
            this.lang = lang;
        }

        /// <summary>
        /// The number as text, rounded to a whole percent; empty text gives "".
        /// </summary>
        public string GetValidatedUserInput(string text, int maximum = 100)
        {
            text = (text ?? string.Empty).Trim().TrimEnd('%').Trim();
            if (text.Length == 0)
            {
                return string.Empty;
            }
            if (float.TryParse(text.Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out float value) && value <= maximum)
            {
                return ((int)Math.Round(value)).ToString(CultureInfo.InvariantCulture);
            }
            throw new FormatException(string.Format(lang?.ValueForKey("kValidator_Complete") ?? "kValidator_Complete", maximum));
        }
    }
}
