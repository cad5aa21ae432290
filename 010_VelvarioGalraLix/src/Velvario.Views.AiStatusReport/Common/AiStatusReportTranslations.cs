using System;
using System.Collections.Generic;
using Velvario.Views.AiStatusReport.Interfaces;

namespace Velvario.Views.AiStatusReport.Common
{
    /// <summary>
    /// Texts of the status report in the program's language. The lookup gives back the key itself
    /// when the language has no text for it.
    /// </summary>
    public class AiStatusReportTranslations : IAiStatusReportTranslations
    {
        private readonly Func<string, string> valueForKey;

        public AiStatusReportTranslations(Func<string, string> valueForKey)
        {
            this.valueForKey = valueForKey;
        }

        public string GetTranslationByKey(string key)
        {
            string value = valueForKey(key);
            return string.IsNullOrEmpty(value) || value == key ? null : value;
        }

        /// <summary>
        /// The text, or the key when there is none.
        /// </summary>
        public string GetTranslationWithFallback(string key)
        {
            return GetTranslationByKey(key) ?? key;
        }

        /// <summary>
        /// The captions of the message and input dialogs' buttons, by their English names.
        /// </summary>
        public Dictionary<string, string> UiFormTranslations
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "OK", GetTranslationByKey("kOK") ?? "OK" },
                    { "Cancel", GetTranslationByKey("kCancel") ?? "Cancel" },
                    { "Yes", GetTranslationByKey("kYes") ?? "Yes" },
                    { "No", GetTranslationByKey("kNo") ?? "No" },
                    { "Save", GetTranslationByKey("kSave") ?? "Save" },
                };
            }
        }
    }
}
