using System.Collections.Generic;
using System.Text;

namespace VelvarioImportFromExcelCsv
{
    /// <summary>
    /// A text encoding a CSV file may be written in (its "file origin"), with the name the
    /// options page lists it by.
    /// </summary>
    public class CsvEncoding
    {
        public string StringValue { get; }
        public Encoding Encoding { get; }

        private CsvEncoding(string stringValue, Encoding encoding)
        {
            StringValue = stringValue;
            Encoding = encoding;
        }

        /// <summary>
        /// The encodings offered, the default (UTF-8) first.
        /// </summary>
        public static List<CsvEncoding> GetAllEncodingValues()
        {
            return new List<CsvEncoding>
            {
                new CsvEncoding("Unicode (UTF-8)", Encoding.UTF8),
                new CsvEncoding("Western European (Windows)", Encoding.GetEncoding(1252)),
                new CsvEncoding("Unicode (UTF-16)", Encoding.Unicode),
                new CsvEncoding("Unicode (UTF-16 Big-Endian)", Encoding.BigEndianUnicode),
            };
        }
    }
}
