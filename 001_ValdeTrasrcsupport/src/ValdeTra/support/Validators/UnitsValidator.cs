/*
 * Parses assignment units in three steps: trim the text, drop a trailing suffix ("%" for work,
 * MaterialLabel for material), and read the rest as an unsigned decimal number. Anything
 * unreadable fails with a translated FormatException.
 */
using System;
using System.Globalization;
using ValdeTra.Mpp;

namespace ValdeTra.support.Validators
{
    /// <summary>
    /// Reads typed assignment units: a work resource's percent ("50%" or "50") or a material
    /// resource's amount, optionally followed by its MaterialLabel ("2.5 tons"). Negative or
    /// non-numeric text is refused.
    /// </summary>
    public class UnitsValidator
    {
        private readonly Lang lang;

        public UnitsValidator(Lang lang)
        {
            this.lang = lang;
        }

        public UnitsValidator(string materialLabel, Lang lang) : this(lang)
        {
            MaterialLabel = materialLabel;
        }

        public string MaterialLabel { get; set; }

        public float GetValidatedUserInputForWork(string text)
        {
            return Number(text, "%");
        }

        public float GetValidatedUserInputForMaterial(string text)
        {
            return Number(text, MaterialLabel);
        }

        private float Number(string text, string suffix)
        {
            text = text?.Trim() ?? string.Empty;
            // The suffix match ignores case. A null or empty MaterialLabel skips the strip, so "2
            // tons" then fails to parse.
            if (!string.IsNullOrEmpty(suffix) && text.EndsWith(suffix, StringComparison.CurrentCultureIgnoreCase))
            {
                text = text.Substring(0, text.Length - suffix.Length);
            }
            // No sign or thousands separator is allowed, so "-5" fails. A comma counts as the
            // decimal point, so "2,5 tons" with label "tons" gives 2.5, and "1,000" gives 1.
            if (float.TryParse(text.Replace(',', '.'), NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite,
                CultureInfo.InvariantCulture, out float value))
            {
                return value;
            }
            throw new FormatException(lang?.ValueForKey("kValidator_Units") ?? "kValidator_Units");
        }
    }
}
