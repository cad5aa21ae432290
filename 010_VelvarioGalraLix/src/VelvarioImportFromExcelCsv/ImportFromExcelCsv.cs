using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using ClosedXML.Excel;

namespace VelvarioImportFromExcelCsv
{
    /// <summary>
    /// Reads the file to import, an Excel workbook (.xlsx, a table per worksheet) or a CSV file
    /// (one table), into a DataSet whose columns are named after the header row when the file
    /// has one ("Column1", "Column2", ... otherwise).
    /// </summary>
    public class ImportFromExcelCsv
    {
        private readonly string _path;
        private DataSet _dataSet;
        /// <summary>
        /// The header choice the data set was read with; a change reads the file again.
        /// </summary>
        private bool _dataSetHasHeaderRow;

        public ImportFromExcelCsv(string path)
        {
            _path = path;
            IsCsvFile = string.Equals(Path.GetExtension(path), ".csv", StringComparison.OrdinalIgnoreCase);
        }

        public ImportModel Model { get; } = new ImportModel();

        public bool IsCsvFile { get; }

        public char CsvDelimiterRepresentation { get; set; } = ',';

        /// <summary>
        /// A byte order mark at the start of the file takes precedence.
        /// </summary>
        public Encoding CsvCurrentEncoding { get; set; } = Encoding.UTF8;

        public DataSet GetDataSetFromCsvFile()
        {
            string text;
            using (StreamReader reader = new StreamReader(_path, CsvCurrentEncoding, true))
            {
                text = reader.ReadToEnd();
            }
            SetDataSet(new Dictionary<string, List<List<object>>> { { Path.GetFileNameWithoutExtension(_path), ReadCsvRows(text, CsvDelimiterRepresentation) } });
            return _dataSet;
        }

        /// <summary>
        /// The column names of the first table, read with the current options.
        /// </summary>
        public List<string> GetHeaderColumnNames()
        {
            if (_dataSet == null || _dataSetHasHeaderRow != Model.HasHeaderRow)
            {
                if (IsCsvFile)
                {
                    GetDataSetFromCsvFile();
                }
                else
                {
                    GetDataSetFromExcelFile();
                }
            }
            if (_dataSet.Tables.Count == 0)
            {
                return new List<string>();
            }
            return _dataSet.Tables[0].Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToList();
        }

        /// <summary>
        /// Each worksheet's used range; cells keep their type (number, date, text, ...).
        /// </summary>
        private void GetDataSetFromExcelFile()
        {
            Dictionary<string, List<List<object>>> sheets = new Dictionary<string, List<List<object>>>();
            using (XLWorkbook workbook = new XLWorkbook(_path))
            {
                foreach (IXLWorksheet sheet in workbook.Worksheets)
                {
                    List<List<object>> rows = new List<List<object>>();
                    IXLRange range = sheet.RangeUsed();
                    if (range != null)
                    {
                        int columnCount = range.ColumnCount();
                        foreach (IXLRangeRow row in range.Rows())
                        {
                            rows.Add(Enumerable.Range(1, columnCount).Select(i => GetCellValue(row.Cell(i).Value)).ToList());
                        }
                    }
                    sheets.Add(sheet.Name, rows);
                }
            }
            SetDataSet(sheets);
        }

        private static object GetCellValue(XLCellValue value)
        {
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.DateTime: return value.GetDateTime();
                case XLDataType.TimeSpan: return value.GetTimeSpan();
                default: return value.ToString();
            }
        }

        private void SetDataSet(Dictionary<string, List<List<object>>> tables)
        {
            DataSet dataSet = new DataSet();
            foreach (KeyValuePair<string, List<List<object>>> table in tables)
            {
                dataSet.Tables.Add(GetDataTable(table.Key, table.Value));
            }
            _dataSet = dataSet;
            _dataSetHasHeaderRow = Model.HasHeaderRow;
        }

        /// <summary>
        /// A header cell that is empty or repeats an earlier name gives its column the default
        /// name.
        /// </summary>
        private DataTable GetDataTable(string name, List<List<object>> rows)
        {
            DataTable table = new DataTable(name);
            int columnCount = rows.Count == 0 ? 0 : rows.Max(row => row.Count);
            bool hasHeaderRow = Model.HasHeaderRow && rows.Count > 0;
            for (int i = 0; i < columnCount; i++)
            {
                string header = hasHeaderRow && i < rows[0].Count ? Convert.ToString(rows[0][i])?.Trim() : null;
                if (string.IsNullOrEmpty(header) || table.Columns.Contains(header))
                {
                    table.Columns.Add(null, typeof(object));
                }
                else
                {
                    table.Columns.Add(header, typeof(object));
                }
            }
            foreach (List<object> row in rows.Skip(hasHeaderRow ? 1 : 0))
            {
                DataRow dataRow = table.NewRow();
                for (int i = 0; i < row.Count; i++)
                {
                    dataRow[i] = row[i] ?? DBNull.Value;
                }
                table.Rows.Add(dataRow);
            }
            return table;
        }

        /// <summary>
        /// Splits CSV text into rows of fields. A field that starts with a quote runs to the
        /// closing quote, across delimiters and line breaks, with "" standing for a quote. Empty
        /// lines are skipped.
        /// </summary>
        private static List<List<object>> ReadCsvRows(string text, char delimiter)
        {
            List<List<object>> rows = new List<List<object>>();
            List<object> row = new List<object>();
            StringBuilder field = new StringBuilder();
            bool inQuotes = false;
            bool wasQuoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inQuotes)
                {
                    if (c != '"')
                    {
                        field.Append(c);
                    }
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else
                    {
                        inQuotes = false;
                    }
                }
                else if (c == '"' && field.Length == 0 && !wasQuoted)
                {
                    inQuotes = true;
                    wasQuoted = true;
                }
                else if (c == delimiter)
                {
                    row.Add(field.ToString());
                    field.Clear();
                    wasQuoted = false;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    AddCsvRow(rows, row, field, wasQuoted);
                    row = new List<object>();
                    wasQuoted = false;
                }
                else
                {
                    field.Append(c);
                }
            }
            AddCsvRow(rows, row, field, wasQuoted);
            return rows;
        }

        private static void AddCsvRow(List<List<object>> rows, List<object> row, StringBuilder field, bool wasQuoted)
        {
            if (row.Count > 0 || field.Length > 0 || wasQuoted)
            {
                row.Add(field.ToString());
                rows.Add(row);
            }
            field.Clear();
        }
    }
}
