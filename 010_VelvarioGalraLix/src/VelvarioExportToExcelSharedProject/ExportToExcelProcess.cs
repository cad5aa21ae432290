/*
 * Builds an Excel workbook from a project file according to the wizard's model. CreateExcel may
 * first overwrite the model with a default mapping, then adds a sheet for each kind of item
 * chosen. Each sheet gets its header texts from the model's column list and its rows from a lazy
 * iterator over tasks, resources or assignments. WriteSheet pulls those rows one by one, so the
 * project file is read and the filters run only while the sheet is written. The workbook is saved
 * to the given path once every sheet is filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ClosedXML.Excel;
using ValdeTra.Mpp;

namespace VelvarioExportToExcelSharedProject
{
    /// <summary>
    /// Writes the workbook the export wizard describes: a sheet each for the tasks, resources and
    /// assignments chosen, with the mapped fields as columns, one row per item.
    /// </summary>
    public class ExportToExcelProcess
    {
        /// <summary>
        /// Passed as the date format to every field-text and FormatDate call, so all sheets format
        /// dates the same way.
        /// </summary>
        private const int DateFormat = 0;

        public void CreateExcel(string path, MPPFile file, ExportToExcelModel model)
        {
            // The default mapping writes into the caller's model, so the flags, sheet names and
            // columns it sets stay there after the export.
            if (model.ShouldUseDefaultMapping)
            {
                SetDefaultMapping(file, model);
            }

            using (XLWorkbook workbook = new XLWorkbook())
            {
                if (model.ShouldExportTasks)
                {
                    // Headers and cells come from the same column list in the same order, so the
                    // i-th header sits over the i-th cell of every row.
                    WriteSheet(workbook.Worksheets.Add(model.TasksSheetName), model.TaskColumns.Select(column => column.ExcelColumnName), GetTaskRows(file, model), model.ShouldExportIncludeHeaders);
                }
                if (model.ShouldExportResources)
                {
                    WriteSheet(workbook.Worksheets.Add(model.ResourcesSheetName), model.ResourceColumns.Select(column => column.ExcelColumnName), GetResourceRows(file, model), model.ShouldExportIncludeHeaders);
                }
                if (model.ShouldExportAssignments)
                {
                    WriteSheet(workbook.Worksheets.Add(model.AssignmentsSheetName), model.AssignmentColumns.Select(column => column.ColumnName), GetAssignmentRows(file, model), model.ShouldExportIncludeHeaders);
                }
                // Saving comes after all sheets are filled, so nothing is written to path if an
                // earlier step throws.
                workbook.SaveAs(path);
            }
        }

        /// <summary>
        /// Every field of tasks and resources, ordered by name, and every assignment field, under
        /// the sheet names the mapping pages start with.
        /// </summary>
        private void SetDefaultMapping(MPPFile file, ExportToExcelModel model)
        {
            model.ShouldExportTasks = true;
            model.ShouldExportResources = true;
            model.ShouldExportAssignments = true;
            model.TasksSheetName = "Task_Table1";
            model.ResourcesSheetName = "Resource_Table1";
            model.AssignmentsSheetName = "Assignment_Table1";
            // Column IDs can repeat across the file's columns; GetAllColumns removes the
            // duplicates.
            model.TaskColumns = GetAllColumns(file.ColumnsTask.Values.Select(column => column.ID), id => Utils.GetTaskColumnName(file, id));
            model.ResourceColumns = GetAllColumns(file.ColumnsResource.Values.Select(column => column.ID), id => Utils.GetResourceColumnName(file, id));

            List<string> assignmentNames = Utils.GetAssignmentsColumnNames(file, Utils.AssignmentColumns);
            // Names and fields are paired by position: the i-th name becomes the header of the
            // i-th entry of Utils.AssignmentColumns.
            model.AssignmentColumns = assignmentNames.Select((name, i) => new ColumnNameIdAndType() { ColumnName = Utils.GetColumnNameForExcel(name), ColumnIdAndType = Utils.AssignmentColumns[i] }).ToList();
        }

        private List<ColumnIdAndExcelName> GetAllColumns(IEnumerable<int> ids, Func<int, string> name)
        {
            // Sorting uses the raw field name before it is converted for Excel. For example, IDs
            // 5, 3, 5 named "Start", "Name", "Start" give two columns: Name (3), then Start (5).
            return ids.Distinct().Select(id => new { Id = id, Name = name(id) }).OrderBy(column => column.Name)
                .Select(column => new ColumnIdAndExcelName() { ColumnId = column.Id, ExcelColumnName = Utils.GetColumnNameForExcel(column.Name) }).ToList();
        }

        /// <summary>
        /// The tasks but the project summary (row 0) and blank rows, that pass the task filter;
        /// each followed by its assignments when assignment rows are included.
        /// </summary>
        private IEnumerable<IEnumerable<string>> GetTaskRows(MPPFile file, ExportToExcelModel model)
        {
            Filter filter = model.ShouldIgnoreTaskFilter ? null : model.TaskFilter;
            // Skip(1) drops the first entry of AllTasks.
            foreach (Task task in file.AllTasks.Cast<Task>().Skip(1))
            {
                // Blank task rows are dropped before the filter runs. The filter reads each field
                // it tests through this callback, as that field's text.
                if (task.IsNull || (filter != null && !filter.Passes(field => task.GetTaskFieldText(field, DateFormat, file.Lang))))
                {
                    continue;
                }
                yield return model.TaskColumns.Select(column => task.GetTaskFieldText(column.ColumnId, DateFormat, file.Lang));
                if (model.ShouldExportIncludeAssignmentRows)
                {
                    // Assignments without a resource are left out, as they are on the assignments
                    // sheet.
                    foreach (ResourceAssignment assignment in task.ResourceAssignments.Cast<ResourceAssignment>().Where(a => a.Resource != null))
                    {
                        // The assignment row reuses the task columns, so its cells line up under
                        // the task headers.
                        yield return model.TaskColumns.Select(column => GetAssignmentRowText(column.ColumnId, assignment, ClassType.Task, file));
                    }
                }
            }
        }

        private IEnumerable<IEnumerable<string>> GetResourceRows(MPPFile file, ExportToExcelModel model)
        {
            Filter filter = model.ShouldIgnoreResourceFilter ? null : model.ResourceFilter;
            foreach (Resource resource in file.AllResources.Cast<Resource>())
            {
                if (filter != null && !filter.Passes(field => resource.GetResourceFieldText(field, DateFormat, file.Lang)))
                {
                    continue;
                }
                yield return model.ResourceColumns.Select(column => resource.GetResourceFieldText(column.ColumnId, DateFormat, file.Lang));
                if (model.ShouldExportIncludeAssignmentRows)
                {
                    // Each resource scans every assignment in the file, so the work grows with
                    // resources times assignments.
                    foreach (ResourceAssignment assignment in file.GetAllAssignments().Where(a => a.Resource == resource))
                    {
                        yield return model.ResourceColumns.Select(column => GetAssignmentRowText(column.ColumnId, assignment, ClassType.Resource, file));
                    }
                }
            }
        }

        private IEnumerable<IEnumerable<string>> GetAssignmentRows(MPPFile file, ExportToExcelModel model)
        {
            foreach (ResourceAssignment assignment in file.GetAllAssignments().Where(a => a.Resource != null))
            {
                // A column whose field was not found stays empty.
                yield return model.AssignmentColumns.Select(column => column.ColumnIdAndType == null ? null
                    : assignment.GetAssignmentFieldText(column.ColumnIdAndType.ColumnId, assignment, column.ColumnIdAndType.Type, DateFormat, file.Lang));
            }
        }

        /// <summary>
        /// A cell of an assignment row under its task (ownerType Task) or its resource: the Name
        /// column shows the other side's name, a task's Start and Finish columns the assignment's
        /// dates; the other cells stay empty.
        /// </summary>
        private string GetAssignmentRowText(int fieldId, ResourceAssignment assignment, ClassType ownerType, MPPFile file)
        {
            if (ownerType == ClassType.Resource)
            {
                // On a resource sheet only field 1 is filled, with the task's name.
                return fieldId == 1 ? assignment.Task.Name : null;
            }
            switch (fieldId)
            {
                case 14: return assignment.Resource.Name;
                // The assignment's own dates are shown, not the task's. .Date drops the time of
                // day before formatting.
                case 35: return file.FormatDate(assignment.Start.Date, DateFormat);
                case 36: return file.FormatDate(assignment.Finish.Date, DateFormat);
                default: return null;
            }
        }

        private void WriteSheet(IXLWorksheet sheet, IEnumerable<string> headers, IEnumerable<IEnumerable<string>> rows, bool includeHeaders)
        {
            // Worksheet rows and columns start at 1. With headers, data begins on row 2.
            int rowNumber = 1;
            if (includeHeaders)
            {
                WriteRow(sheet, rowNumber++, headers);
            }
            // Enumerating a row here is what runs the lazy iterator that reads the project file.
            foreach (IEnumerable<string> row in rows)
            {
                WriteRow(sheet, rowNumber++, row);
            }
        }

        private void WriteRow(IXLWorksheet sheet, int rowNumber, IEnumerable<string> texts)
        {
            int columnNumber = 1;
            foreach (string text in texts)
            {
                // Cells stay blank for fields without a value; texts are written as text, never
                // read as formulas.
                if (!string.IsNullOrEmpty(text))
                {
                    sheet.Cell(rowNumber, columnNumber).Value = text;
                }
                // The column number moves on even for an empty cell, so later cells keep their
                // place under their headers.
                columnNumber++;
            }
        }
    }
}
