using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using ValdeTra.Mpp;
using ValdeTra.support.CopyPasteCutDelete.Validation;

namespace ValdeTra.support.CopyPasteCutDelete
{
    public static class CopyPasteManager
    {
        /// <summary>
        /// The selected cells of a view as a copy puts them on the clipboard. The matrix's rows
        /// are the view's items (its tasks or resources), then its empty rows; its columns those
        /// of the view's table. The selected rows go top to bottom, each with the selected
        /// columns left to right (with withTitles the columns' titles first): as text, cells
        /// between tabs and each row ending in a new line; as an HTML table; in the program's own
        /// format, the field IDs and each row's item (unique ID, -1 for an empty row) and texts.
        /// A selection that is not one block gives a SelectionException.
        /// </summary>
        public static ClipboardData ClipboardDataForSelection(ViewData view, BitMatrix selection, bool withTitles)
        {
            List<int> columns = ValidatorBitMatrix.ValidateAndReturnColumns(selection);
            List<int> fields = columns.Select(c => ((Column)view.Table.Columns[c]).FieldType).ToList();
            var items = view.ItemsType == ClassType.Task ? view.AllTasks : view.AllResources;
            var rows = new List<string[]>();
            if (withTitles)
            {
                rows.Add(columns.Select(c => Title(view, (Column)view.Table.Columns[c])).ToArray());
            }
            var ownRows = new List<object>();
            foreach (int row in selection.GetSelectedCells().Select(c => c.row).Distinct())
            {
                object item = row < items.Count ? items[row] : null;
                string[] texts = fields.Select(field => Text(view, item, field) ?? string.Empty).ToArray();
                rows.Add(texts);
                ownRows.Add(new { UniqueId = (item as Task)?.UniqueID ?? (item as Resource)?.UniqueID ?? -1, Texts = texts });
            }
            return new ClipboardData
            {
                UnicodeText = string.Concat(rows.Select(r => string.Join("\t", r) + Environment.NewLine)),
                HTMLFormat = "<table>" + string.Concat(rows.Select(r => "<tr>" + string.Concat(r.Select(t => "<td>" + WebUtility.HtmlEncode(t) + "</td>")) + "</tr>")) + "</table>",
                ClipboardFormatJson = JsonConvert.SerializeObject(new { ItemsType = view.ItemsType.ToString(), FieldTypes = fields, Rows = ownRows }),
            };
        }

        /// <summary>
        /// HTML as the clipboard's "HTML Format" holds it: a header giving where the page and the
        /// copied part start and end (in bytes of UTF-8), then the page.
        /// </summary>
        public static string HtmlClipboardFormat(string html)
        {
            const string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\n";
            const string start = "<html><body>\r\n<!--StartFragment-->";
            const string end = "<!--EndFragment-->\r\n</body></html>";
            int startHtml = string.Format(header, 0, 0, 0, 0).Length;
            int startFragment = startHtml + Encoding.UTF8.GetByteCount(start);
            int endFragment = startFragment + Encoding.UTF8.GetByteCount(html);
            int endHtml = endFragment + Encoding.UTF8.GetByteCount(end);
            return string.Format(header, startHtml, endHtml, startFragment, endFragment) + start + html + end;
        }

        /// <summary>
        /// The text of a field of a task or resource with the table's dates; null for no item.
        /// </summary>
        internal static string Text(ViewData view, object item, int field)
        {
            if (item is Task task)
            {
                return task.GetTaskFieldText(field, view.Table.DateFormat, view.ParentFile.Lang);
            }
            return (item as Resource)?.GetResourceFieldText(field, view.Table.DateFormat, view.ParentFile.Lang);
        }

        private static string Title(ViewData view, Column column)
        {
            if (!string.IsNullOrEmpty(column.Title))
            {
                return column.Title;
            }
            List<string> titles = view.Table.ResourceFlag ? view.ParentFile.Column_Titles.RESOURCE_COLUMNS : view.ParentFile.Column_Titles.TASK_COLUMNS;
            return column.FieldType < titles.Count ? titles[column.FieldType] ?? string.Empty : string.Empty;
        }
    }
}
