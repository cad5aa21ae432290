using System;
using System.Globalization;
using ValdeTra.Mpp;

namespace ValdeTra.support.CopyPasteCutDelete
{
    /// <summary>
    /// What a copy puts on the clipboard: the cells as tab-separated text, the program's own
    /// format (JSON) and HTML.
    /// </summary>
    public class ClipboardData
    {
        public string UnicodeText { get; set; }

        public string ClipboardFormatJson { get; set; }

        public string HTMLFormat { get; set; }
    }

    /// <summary>
    /// The selected cells cannot be copied, cut, filled or pasted as they are; the message is
    /// the language key telling why.
    /// </summary>
    public class SelectionException : Exception
    {
        public SelectionException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A field value read from text, as pasted into a cell: the text, the value in the field's
    /// type (a duration, date or percent for those fields, else the text) and whether the text
    /// reads as one (correct).
    /// </summary>
    public class MPPField
    {
        public int FieldType { get; private set; }

        public ClassType ItemType { get; private set; }

        public string Text { get; private set; }

        public object Value { get; private set; }

        public bool correct { get; private set; }

        /// <summary>
        /// Reads text for the field: 29 Duration as a duration, 35 Start and 36 Finish as dates
        /// (empty text allowed when allowEmpty), 32 % Complete as a percent from 0 to 100; other
        /// fields keep the text.
        /// </summary>
        public static MPPField CreateField(MPPFile file, ClassType type, int fieldType, string text, bool allowEmpty = false)
        {
            var field = new MPPField { FieldType = fieldType, ItemType = type, Text = text, Value = text, correct = true };
            if (type != ClassType.Task)
            {
                return field;
            }
            try
            {
                switch (fieldType)
                {
                    case 29:
                        field.Value = MPPDuration.Parse(file, text);
                        break;
                    case 35:
                    case 36:
                        if (!(allowEmpty && string.IsNullOrWhiteSpace(text)))
                        {
                            field.Value = DateTime.Parse(text, CultureInfo.CurrentCulture);
                        }
                        break;
                    case 32:
                        decimal percent = decimal.Parse(text.TrimEnd('%', ' '), NumberStyles.Float, CultureInfo.CurrentCulture);
                        field.correct = percent >= 0 && percent <= 100;
                        field.Value = percent;
                        break;
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
            {
                field.correct = false;
            }
            return field;
        }
    }
}
