using System.Collections.Generic;

namespace VelvarioImportFromExcelCsv
{
    /// <summary>
    /// A character that separates the fields of a CSV line, with the name the options page
    /// lists it by.
    /// </summary>
    public class CsvDelimiter
    {
        public string StringValue { get; }
        public char InternalRepresentation { get; }

        private CsvDelimiter(string stringValue, char internalRepresentation)
        {
            StringValue = stringValue;
            InternalRepresentation = internalRepresentation;
        }

        /// <summary>
        /// The delimiters offered, the default (comma) first.
        /// </summary>
        public static List<CsvDelimiter> GetAllDelimiterValues()
        {
            return new List<CsvDelimiter>
            {
                new CsvDelimiter("Comma (,)", ','),
                new CsvDelimiter("Semicolon (;)", ';'),
                new CsvDelimiter("Tab", '\t'),
                new CsvDelimiter("Space", ' '),
            };
        }
    }
}
