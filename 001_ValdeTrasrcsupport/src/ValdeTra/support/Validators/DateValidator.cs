using System;
using System.Globalization;
using ValdeTra.Mpp;

namespace ValdeTra.support.Validators
{
    /// <summary>
    /// Checks a typed date against the dates a project may hold.
    /// </summary>
    public class DateValidator
    {
        private readonly Lang lang;

        public DateValidator(Lang lang)
        {
            this.lang = lang;
        }

        /// <summary>
        /// False for text that is no date (empty text is one when allowEmpty, or for a manually
        /// scheduled task); a date outside MPPFile.MinAllowedDate to MaxAllowedDate throws a
        /// FormatException that names the range.
        /// </summary>
        public bool DateIsInRange(string text, MPPFile file, bool allowEmpty, bool isManual)
        {
            var date = new MPPDate(file, text, allowEmpty || isManual);
            if (!date.correct)
            {
                return false;
            }
            if (!date.inrange)
            {
                throw new FormatException(string.Format(lang?.ValueForKey("kValidator_DateRange") ?? "kValidator_DateRange",
                    MPPFile.MinAllowedDate.ToString("d", CultureInfo.CurrentCulture), MPPFile.MaxAllowedDate.ToString("d", CultureInfo.CurrentCulture)));
            }
            return true;
        }
    }
}
