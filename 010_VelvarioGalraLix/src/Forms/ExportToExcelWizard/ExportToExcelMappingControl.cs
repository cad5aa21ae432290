/*
 * Builds the column-mapping step of an export to Excel for one kind of record (tasks, resources or
 * assignments), where each grid row pairs a project column ("From") with an Excel header ("To").
 * The constructor loads the column names for that kind, wires the buttons, fills the filter list
 * and sets up the mapping grid and the three one-row preview grids, in an order that later steps
 * rely on. Every edit to the grid goes through RefreshMappingControl, which rebuilds the preview
 * rows from the grid's current items. The chosen filter is written to the shared export model as
 * soon as it changes, but the column mapping reaches the model only when GetColumnNamesFromGrid is
 * called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Velvario.GalraLix.Controls.GridPanel;
using GridItem = Velvario.GalraLix.Controls.GridPanel.GridItem;
using Velvario.GalraLix.Properties;

namespace Velvario.GalraLix.src.Forms.ExportToExcelWizard
{
    public class ExportToExcelMappingControl : Velvario.GalraLix.Forms.ImportControl
    {
        /// <summary>
        /// Chooses which column lists, filters, defaults and value lookups the control uses; it is
        /// fixed by the constructor.
        /// </summary>
        private ExportToExcelMappingType _mappingType;

        private ValdeTra.Mpp.MPPFile _file;

        /// <summary>
        /// Display names offered in the "From" combo box; the combo box's selected index is read
        /// back as an index into this list.
        /// </summary>
        private List<string> _columnNames;
        /// <summary>
        /// Column ID and display name pairs for tasks or resources, sorted by name and kept in the
        /// same order as _columnNames, so index i refers to the same column in both lists. It stays
        /// null for assignments, which makes the ID lookups return null there.
        /// </summary>
        List<KeyValuePair<int, string>> _columnsByIdAndName;

        /// <summary>
        /// Assignments only: pairs each display name with its column ID and type, so a name picked
        /// in the grid can be turned back into what the export and preview need.
        /// </summary>
        private List<VelvarioExportToExcelSharedProject.ColumnNameIdAndType> _idAndColumnNameAssignments;

        /// <summary>
        /// Shared with the rest of the wizard; this control writes the chosen filter and the mapped
        /// columns into it.
        /// </summary>
        private VelvarioExportToExcelSharedProject.ExportToExcelModel _exportModel;

        /// <summary>
        /// Counts every grid item, including blank placeholder rows added by insert, move or a
        /// combo box pick on a row past the end.
        /// </summary>
        public int FieldsCount { get { return mappingGridPanel.Items.Count; } }
        /// <summary>
        /// Returned as typed, without trimming; ShouldDisplayEmptyDestinationSheetMessage is what
        /// rejects a blank value.
        /// </summary>
        public string DestinationSheetName { get { return destinationWorksheetTextBox.Text; } }

        public ExportToExcelMappingControl(ValdeTra.Mpp.MPPFile file, ExportToExcelMappingType mappingType, VelvarioExportToExcelSharedProject.ExportToExcelModel exportModel)
        {
            _file = file;
            _mappingType = mappingType;
            _exportModel = exportModel;
            // The calls below depend on their order. InitColumnNames must run before
            // SetMappingPanelProperties, because the "From" column takes _columnNames as its list.
            // InitializeUIFields disables the filter box for assignments and hooks its change
            // handler before PopulateFiltersComboBox runs, so that setting the first filter is
            // stored in the model. The preview grids need their headers before
            // SetMappingPanelProperties, because it ends with a preview refresh that clears their
            // header columns.
            InitializeComponent();
            InitColumnNames();
            InitializeUIFields();
            PopulateFiltersComboBox();
            SetPreviewPanelProperties();
            SetMappingPanelProperties();
            SetLanguage();
        }

        /// <summary>
        /// Wires the button and filter handlers, then fills in a default sheet name for the mapping
        /// type. Assignments have no table-based fill and no filter, so those controls are disabled
        /// for them.
        /// </summary>
        private void InitializeUIFields()
        {
            basedOnTableButton.Click += BasedOnTableButton_Click;
            clearAllButton.Click += ClearAllButton_Click;
            insertRowButton.Click += InsertRowButton_Click;
            deleteRowButton.Click += DeleteRowButton_Click;
            addAllButton.Click += AddAllButton_Click;
            moveUpButton.Click += MoveUpButton_Click;
            moveDownButton.Click += MoveDownButton_Click;
            filterComboBox.SelectedIndexChanged += FilterComboBox_SelectedIndexChanged;
            switch (_mappingType)
            {
                case ExportToExcelMappingType.Tasks:
                    destinationWorksheetTextBox.Text = "Task_Table1";
                    break;
                case ExportToExcelMappingType.Resources:
                    destinationWorksheetTextBox.Text = "Resource_Table1";
                    break;
                case ExportToExcelMappingType.Assignments:
                    destinationWorksheetTextBox.Text = "Assignment_Table1";
                    break;
                default:
                    destinationWorksheetTextBox.Text = string.Empty;
                    break;
            }

            if (_mappingType == ExportToExcelMappingType.Assignments)
            {
                basedOnTableButton.Enabled = false;
                filterComboBox.Enabled = false;
                exportFilterLabel.Enabled = false;
            }
        }

        /// <summary>
        /// Assignments never reach a branch here because their filter box is disabled and left
        /// empty.
        /// </summary>
        private void FilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_mappingType == ExportToExcelMappingType.Tasks)
            {
                _exportModel.TaskFilter = (ValdeTra.Mpp.Filter)filterComboBox.SelectedItem;
            }
            else if (_mappingType == ExportToExcelMappingType.Resources)
            {
                _exportModel.ResourceFilter = (ValdeTra.Mpp.Filter)filterComboBox.SelectedItem;
            }
        }

        /// <summary>
        /// Swaps the selected row with the one below it and moves the selection down with it. If
        /// the selected row is the last item, the list grows by one: for [A, B] with row 1
        /// selected, a placeholder is appended, a placeholder replaces B, and B goes to index 2,
        /// giving [A, blank, B]. If the selection is on the empty row past the end, nothing
        /// happens.
        /// </summary>
        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            mappingGridPanel.RemoveEditControl();
            int selectedRowIndex = mappingGridPanel.SelectedIndex;
            int itemsCount = mappingGridPanel.Items.Count;
            if (selectedRowIndex < itemsCount)
            {
                GridItem swap = mappingGridPanel.Items[selectedRowIndex];
                if (selectedRowIndex + 1 < itemsCount)
                {
                    mappingGridPanel.Items[selectedRowIndex] = mappingGridPanel.Items[selectedRowIndex + 1];
                    mappingGridPanel.Items[selectedRowIndex + 1] = swap;
                }
                else
                {
                    mappingGridPanel.Items.Add(new InfoItem());
                    mappingGridPanel.Items[selectedRowIndex] = new InfoItem();
                    mappingGridPanel.Items[selectedRowIndex + 1] = swap;
                }
                RefreshMappingControl();
                mappingGridPanel.SelectedCellPoint = new Point(mappingGridPanel.SelectedHeader, selectedRowIndex + 1);
                mappingGridPanel.SetvScrollBarValueIfTheCellIsHidden();
            }
        }

        /// <summary>
        /// Swaps the selected row with the one above it, then puts the selection one row higher.
        /// The first branch handles a selection on the empty row just past the last item: it
        /// appends a placeholder, moves the previous item into the selected slot and leaves a
        /// placeholder where that item was. For [A, B] with row 2 selected, this gives [A, blank,
        /// B].
        /// </summary>
        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            mappingGridPanel.RemoveEditControl();
            int selectedRowIndex = mappingGridPanel.SelectedIndex;
            int itemsCount = mappingGridPanel.Items.Count;
            if (selectedRowIndex == itemsCount && selectedRowIndex - 1 < itemsCount && selectedRowIndex - 1 >= 0)
            {
                mappingGridPanel.Items.Add(new InfoItem());
                GridItem swap = mappingGridPanel.Items[selectedRowIndex - 1];
                mappingGridPanel.Items[selectedRowIndex - 1] = new InfoItem();
                mappingGridPanel.Items[selectedRowIndex] = swap;
            }
            else if (selectedRowIndex < itemsCount && selectedRowIndex - 1 < itemsCount && selectedRowIndex - 1 >= 0)
            {
                GridItem swap = mappingGridPanel.Items[selectedRowIndex];
                mappingGridPanel.Items[selectedRowIndex] = mappingGridPanel.Items[selectedRowIndex - 1];
                mappingGridPanel.Items[selectedRowIndex - 1] = swap;
            }
            RefreshMappingControl();
            mappingGridPanel.SelectedCellPoint = new Point(mappingGridPanel.SelectedHeader, selectedRowIndex - 1);
            mappingGridPanel.SetvScrollBarValueIfTheCellIsHidden();
        }
 
        /// <summary>
        /// Replaces the whole grid with one row for every available column, in sorted name order.
        /// </summary>
        private void AddAllButton_Click(object sender, EventArgs e)
        {
            PopulateGrid(_columnNames);
        }

        /// <summary>
        /// The row past the last item can be selected but holds no item, so it is only removed when
        /// the index is inside the list.
        /// </summary>
        private void DeleteRowButton_Click(object sender, EventArgs e)
        {
            int selectedRowIndex = mappingGridPanel.SelectedIndex;
            if (selectedRowIndex < mappingGridPanel.Items.Count)
            {
                mappingGridPanel.RemoveEditControl();
                mappingGridPanel.Items.RemoveAt(selectedRowIndex);
                RefreshMappingControl();
            }
        }

        /// <summary>
        /// Uses &lt;= so that a selection on the row just past the end appends a placeholder
        /// instead of inserting one.
        /// </summary>
        private void InsertRowButton_Click(object sender, EventArgs e)
        {
            int selectedRowIndex = mappingGridPanel.SelectedIndex;
            if (selectedRowIndex <= mappingGridPanel.Items.Count)
            {
                mappingGridPanel.RemoveEditControl();
                mappingGridPanel.Items.InsertAt(selectedRowIndex, new InfoItem());
                RefreshMappingControl();
            }
        }

        /// <summary>
        /// Replaces the item collection rather than clearing it, which also drops any placeholder
        /// rows.
        /// </summary>
        private void ClearAllButton_Click(object sender, EventArgs e)
        {
            mappingGridPanel.RemoveEditControl();
            mappingGridPanel.Items = new InfoItems();
            RefreshMappingControl();
        }

        /// <summary>
        /// The dialog is told whether it is listing task tables (true) or resource tables.
        /// Assignments never get here because this button is disabled for them. A null table from
        /// the dialog leaves the grid unchanged.
        /// </summary>
        private void BasedOnTableButton_Click(object sender, EventArgs e)
        {    
            ExportBasedOnTableDialog basedOnTableDialog = new ExportBasedOnTableDialog(_file,_mappingType == ExportToExcelMappingType.Tasks);
            basedOnTableDialog.OkWasPressed += delegate(ValdeTra.Mpp.Table selectedTable) {
                if (selectedTable != null)
                {
                    PopulateGrid(selectedTable);
                }
            };
            basedOnTableDialog.ShowDialog();
        }

        /// <summary>
        /// Replaces the grid with the table's columns, keeping only those whose field type exists
        /// in the file's task columns (for tasks) or resource columns (for any other type). A
        /// column's own title is preferred as the source for the Excel header, with the display
        /// name used when the title is empty. The field type is stored in the item's Tag so that
        /// GetColumnId can read the ID without a name lookup.
        /// </summary>
        private void PopulateGrid(ValdeTra.Mpp.Table table)
        {
            mappingGridPanel.RemoveEditControl();
            mappingGridPanel.Items = new InfoItems();
            foreach (ValdeTra.Mpp.Column column in table.Columns)
            {
                if (_mappingType == ExportToExcelMappingType.Tasks ? _file.ColumnsTask.ContainsKey(column.FieldType) : _file.ColumnsResource.ContainsKey(column.FieldType))
                {
                    string columnName = _mappingType == ExportToExcelMappingType.Tasks ? VelvarioExportToExcelSharedProject.Utils.GetTaskColumnName(_file, column.FieldType) : VelvarioExportToExcelSharedProject.Utils.GetResourceColumnName(_file, column.FieldType);
                    string columnTitle = string.IsNullOrEmpty(column.Title) ? columnName : column.Title;
                    InfoItem gridItem = new InfoItem(null, columnName, VelvarioExportToExcelSharedProject.Utils.GetColumnNameForExcel(columnTitle));
                    gridItem.Tag = column.FieldType;
                    mappingGridPanel.Items.Add(gridItem);
                }
            }
            RefreshMappingControl();
        }

        /// <summary>
        /// Index i is used both for the name and for the ID tag. This works because _columnNames
        /// and _columnsByIdAndName share one order for tasks and resources. For assignments no tag
        /// is set, because _columnsByIdAndName is null.
        /// </summary>
        private void PopulateGrid(List<string> columnNames)
        {
            mappingGridPanel.RemoveEditControl();
            mappingGridPanel.Items = new InfoItems();
            for (int i = 0; i < columnNames.Count; i++)
            {
                GridItem gridItem = new InfoItem(null, columnNames[i], VelvarioExportToExcelSharedProject.Utils.GetColumnNameForExcel(columnNames[i]));
                SetColumnIdTag(gridItem, i);
                mappingGridPanel.Items.Add(gridItem);
            }
            RefreshMappingControl();
        }

        /// <summary>
        /// Skipped when the box is disabled, which InitializeUIFields does for assignments.
        /// Otherwise only filters whose class matches the mapping type are listed. Reading Items[0]
        /// requires at least one matching filter in the file. Setting the selection fires
        /// FilterComboBox_SelectedIndexChanged, which stores that first filter as the model's
        /// default.
        /// </summary>
        private void PopulateFiltersComboBox()
        {
            if (filterComboBox.Enabled)
            {
                filterComboBox.Items.Clear();

                foreach (ValdeTra.Mpp.Filter filter in _file.Filters)
                {
                    if (filter.Type == ValdeTra.Mpp.ClassType.Task && _mappingType == ExportToExcelMappingType.Tasks
                         || filter.Type == ValdeTra.Mpp.ClassType.Resource && _mappingType == ExportToExcelMappingType.Resources)
                    {
                        filterComboBox.Items.Add(filter);
                    }
                }

                filterComboBox.SelectedItem = filterComboBox.Items[0];
            }

        }

        /// <summary>
        /// Picks the heading for the mapping type, then loads the remaining captions from the
        /// language table. Any type other than tasks or resources gets the assignments heading.
        /// </summary>
        private void SetLanguage()
        {
            if (_mappingType == ExportToExcelMappingType.Tasks)
            {
                mapDataLabel.Text = Global.lang.ValueForKey("kExportExcel_MapTasksData");
            }
            else if (_mappingType == ExportToExcelMappingType.Resources)
            {
                mapDataLabel.Text = Global.lang.ValueForKey("kExportExcel_MapResourcesData");
            }
            else
            {
                mapDataLabel.Text = Global.lang.ValueForKey("kExportExcel_MapAssignmentsData");
            }

            destinationWorksheetLabel.Text = Global.lang.ValueForKey("kExportExcel_DestinationWorksheet");
            exportFilterLabel.Text = Global.lang.ValueForKey("kExportExcel_ExportFilter");
            verifyLabel.Text = Global.lang.ValueForKey("kExportExcel_VerifyData");
            deleteRowButton.Text = Global.lang.ValueForKey("kImportExcel_DeleteRow");
            addAllButton.Text = Global.lang.ValueForKey("kImportExcel_AddAll");
            clearAllButton.Text = Global.lang.ValueForKey("kExportExcel_ClearAll");
            insertRowButton.Text = Global.lang.ValueForKey("kFRMTable_InsertRow");
            basedOnTableButton.Text = Global.lang.ValueForKey("kExportExcel_BasedOnTable");
            previewLabel.Text = Global.lang.ValueForKey("kPreview");
            previewGridFirstRowLabel.Text = Global.lang.ValueForKey("kExportExcel_From");
            previewGridSecondRowLabel.Text = Global.lang.ValueForKey("kExportExcel_To");
            previewGridThirdRowLabel.Text = Global.lang.ValueForKey("kImportExcel_PreviewThirdRowName");
            moveLabel.Text = Global.lang.ValueForKey("kExportExcel_Move");
        }

        /// <summary>
        /// Column 0 has zero width. Column 1 ("From") is a touch combo box over _columnNames, and
        /// column 2 ("To") is a free text box holding the Excel header. The selection starts at
        /// column 1 of row 0. The grid can grow to 450 rows and shows 5 at a time.
        /// </summary>
        public void SetMappingPanelProperties()
        {
            mappingGridPanel.Header = new Header(19);
            mappingGridPanel.Header.Format = new StringFormat() { Alignment = StringAlignment.Center };
            mappingGridPanel.SelectedHeader = 1;
            mappingGridPanel.SelectedIndex = 0;
            mappingGridPanel.AddColumn(new GridColumn(0, "", true));
            mappingGridPanel.AddColumn(new GridColumn(223, Global.lang.ValueForKey("kExportExcel_From"), true) { ControlType = ColumnControlType.ComboBoxTouch, ControlInformation = _columnNames });
            mappingGridPanel.AddColumn(new GridColumn(223, Global.lang.ValueForKey("kExportExcel_To"), true) { ControlType = ColumnControlType.TextBox });
            mappingGridPanel.SelectedCellPoint = new Point(1, 0);
            mappingGridPanel.IsDisabled = false;
            mappingGridPanel.Enabled = true;
            mappingGridPanel.RowMaxCount = 450;
            mappingGridPanel.VisibleRows = 5;
            mappingGridPanel.Items = new InfoItems();

            // selectedIndex points into _columnNames, and the Excel header is derived from the
            // chosen name. When the edited row already has an item, only its Excel header and ID
            // tag are replaced. When it has none, blank items are appended up to the row: with 2
            // items and a pick on row 4, blanks fill rows 2 and 3 and the new item goes in at row
            // 4.
            mappingGridPanel.ComboBoxTouchValueWasChanged += delegate (GridCell cell, int selectedIndex)
            {
                GridItem item = mappingGridPanel.Items[cell.Row];
                string value = _columnNames[selectedIndex];
                string excelValue = VelvarioExportToExcelSharedProject.Utils.GetColumnNameForExcel(value);
                if (item != null)
                {
                    item[2] = excelValue;
                    SetColumnIdTag(item, selectedIndex);
                }
                else
                {
                    item = new InfoItem(null, value, excelValue);
                    SetColumnIdTag(item, selectedIndex);
                    for (int i = mappingGridPanel.Items.Count; i < cell.Row; i++)
                    {
                        mappingGridPanel.Items.Add(new InfoItem());
                    }
                    mappingGridPanel.Items.Add(item);
                }
                mappingGridPanel.Refresh();
            };

            // Every cell edit rebuilds the preview so that it follows the grid.
            mappingGridPanel.AfterCellChange += MappingGridPanel_AfterCellChange;
            RefreshMappingControl();
        }

        private void MappingGridPanel_AfterCellChange(GridCell gridCell, GridCellEventArgs eventArgs)
        {
            RefreshMappingControl();
        }

        /// <summary>
        /// Repaints the mapping grid, then rebuilds all three preview rows from its items.
        /// </summary>
        private void RefreshMappingControl()
        {
            mappingGridPanel.Refresh();
            RefreshPreviewGrid();
        }

        private void InitColumnNames()
        {
            if (_mappingType == ExportToExcelMappingType.Tasks)
            {
                GetTaskColumnNames();
            }
            else if (_mappingType == ExportToExcelMappingType.Resources)
            {
                GetResourceColumnNames();
            }
            else
            {
                GetAssignmentColumnNames();
            }
        }

        /// <summary>
        /// Grouping by ID turns several column entries that share an ID into one choice. Each
        /// choice is named through the shared utilities and sorted by that name, and _columnNames
        /// is then derived in the same order.
        /// </summary>
        private void GetTaskColumnNames()
        {
            _columnsByIdAndName = _file.ColumnsTask.Values.GroupBy(column => column.ID).Select(group => new KeyValuePair<int, string>(group.Key, VelvarioExportToExcelSharedProject.Utils.GetTaskColumnName(_file, group.Key))).OrderBy(column => column.Value).ToList();
            _columnNames = _columnsByIdAndName.Select(column => column.Value).ToList();
        }

        private void GetResourceColumnNames()
        {
            _columnsByIdAndName = _file.ColumnsResource.Values.GroupBy(column => column.ID).Select(group => new KeyValuePair<int, string>(group.Key, VelvarioExportToExcelSharedProject.Utils.GetResourceColumnName(_file, group.Key))).OrderBy(column => column.Value).ToList();
            _columnNames = _columnsByIdAndName.Select(column => column.Value).ToList();
        }

        /// <summary>
        /// Each name is paired with AssignmentColumns at the same position, so the two lists must
        /// line up. The sort runs only after the pairs are built, so later lookups go by name
        /// rather than by position.
        /// </summary>
        private void GetAssignmentColumnNames()
        {
            _idAndColumnNameAssignments = new List<VelvarioExportToExcelSharedProject.ColumnNameIdAndType>();
            _columnNames = VelvarioExportToExcelSharedProject.Utils.GetAssignmentsColumnNames(_file, VelvarioExportToExcelSharedProject.Utils.AssignmentColumns);

            int i = 0;
            foreach (string name in _columnNames)
            {
                _idAndColumnNameAssignments.Add(new VelvarioExportToExcelSharedProject.ColumnNameIdAndType() { ColumnName = _columnNames[i], ColumnIdAndType = VelvarioExportToExcelSharedProject.Utils.AssignmentColumns[i] });
                i++;
            }
            _columnNames.Sort();
        }

        /// <summary>
        /// These calls must run before the first preview refresh, which needs each grid's header.
        /// </summary>
        private void SetPreviewPanelProperties()
        {
            SetPreviewGridProperties(previewGridPanelFirstRow);
            SetPreviewGridProperties(previewGridPanelSecondRow);
            SetPreviewGridProperties(previewGridPanelThirdRow);
        }

        /// <summary>
        /// Each preview grid is a single, non-scrolling row whose header gets replaced on every
        /// refresh. The placeholder column added here is dropped then.
        /// </summary>
        private void SetPreviewGridProperties(GridPanel gridPanel)
        {
            gridPanel.Header = new Header(15);
            gridPanel.Header.Format = new StringFormat() { Alignment = StringAlignment.Center };
            gridPanel.AddColumn(new GridColumn(0, ""));
            gridPanel.SelectedHeader = 0;
            gridPanel.Items = new InfoItems();
            gridPanel.RowMaxCount = 1;
            gridPanel.SelectedHeader = 0;
            gridPanel.VisibleRows = 1;
            gridPanel.vScrollBar.Visible = false;
            gridPanel.vScrollBar.Maximum = 0;
            gridPanel.vScrollBar.Value = 0;
        }

        /// <summary>
        /// Each entry becomes one header column 80 units wide. The panel is sized from the DPI
        /// scaling factor: at 1.25, each column takes ceil(100) = 100 px and the height is
        /// ceil(37.5) = 38, so three entries give a 300 × 38 panel.
        /// </summary>
        private void AddColumnsToPreviewGrid(GridPanel gridPanel, List<string> headerColumnNames)
        {
            gridPanel.Header.Columns.Clear();
            foreach (string headerColumnName in headerColumnNames)
            {
                gridPanel.AddColumn(new GridColumn(80, headerColumnName));
            }
            int gridPanelWidth = (int)Math.Ceiling(80 * Global.app.ScalingFactor);
            int gridPanelHeight = (int)Math.Ceiling(30 * Global.app.ScalingFactor);
            gridPanel.Size = new Size(gridPanelWidth * headerColumnNames.Count, gridPanelHeight);
        }

        /// <summary>
        /// Row one shows the project column names, row two the Excel headers and row three a sample
        /// value for each mapped column.
        /// </summary>
        private void RefreshPreviewGrid()
        {
            AddColumnsToPreviewGrid(previewGridPanelFirstRow, GetProjectColumnNamesFromGrid());
            AddColumnsToPreviewGrid(previewGridPanelSecondRow, GetExcelColumnNamesFromGrid());
            AddColumnsToPreviewGrid(previewGridPanelThirdRow, GetProjectColumnValuesFromGrid());
            smallPreviewPanel.Refresh();
        }

        /// <summary>
        /// Items with an empty Excel header are left out.
        /// </summary>
        private List<string> GetExcelColumnNamesFromGrid()
        {
            List<string> excelColumnNames = new List<string>();
            for (int i = 0; i < mappingGridPanel.Items.Count; i ++)
            {
                GridItem item = mappingGridPanel.Items[i];
                if (!string.IsNullOrEmpty(item[2]))
                {
                    excelColumnNames.Add(item[2]);
                }
            }
            return excelColumnNames;
        }

        /// <summary>
        /// Items with no project column chosen, such as blank placeholders, are left out.
        /// </summary>
        private List<string> GetProjectColumnNamesFromGrid()
        {
            List<string> projectColumnNames = new List<string>();

            for (int i = 0; i < mappingGridPanel.Items.Count; i++)
            {
                GridItem item = mappingGridPanel.Items[i];
                if (!string.IsNullOrEmpty(item[1]))
                {
                    projectColumnNames.Add(item[1]);
                }
            }
            return projectColumnNames;
        }

        /// <summary>
        /// Sample values come from the first task, the first resource if the file has any, and, for
        /// assignments, the first assignment of the first task that has one. AllTasks[0] is read
        /// for every mapping type, so the file must contain at least one task. A missing resource
        /// or assignment yields an empty string.
        /// </summary>
        private List<string> GetProjectColumnValuesFromGrid()
        {
            List<string> projectColumnValues = new List<string>();
            ValdeTra.Mpp.Task task = (ValdeTra.Mpp.Task)_file.AllTasks[0];
            ValdeTra.Mpp.Resource resource = null;
            if (_file.AllResources.Count > 0)
            {
                resource = (ValdeTra.Mpp.Resource)_file.AllResources[0];
            }
            ValdeTra.Mpp.ResourceAssignment assignment = null;
            if (_mappingType == ExportToExcelMappingType.Assignments)
            {
                ValdeTra.Mpp.Task assignmentTask = (ValdeTra.Mpp.Task)_file.AllTasks.Find(taskItem => ((ValdeTra.Mpp.Task)taskItem).ResourceAssignments.Count > 0);
                if(assignmentTask != null)
                {
                    assignment = (ValdeTra.Mpp.ResourceAssignment)assignmentTask.ResourceAssignments[0];
                }       
            }
            for (int i = 0; i < mappingGridPanel.Items.Count; i++)
            {
                GridItem item = mappingGridPanel.Items[i];
                if (!string.IsNullOrEmpty(item[1]))
                {
                    string columnName = item[1];
                    // For tasks and resources, a row whose ID cannot be resolved adds no sample
                    // value.
                    int? columnId = GetColumnId(item);
                    if(columnId != null || _mappingType == ExportToExcelMappingType.Assignments)
                    {
                        if(_mappingType == ExportToExcelMappingType.Tasks)
                        {
                            projectColumnValues.Add(task.GetTaskFieldText((int)columnId, 0, _file.Lang));
                        }
                        else if (_mappingType == ExportToExcelMappingType.Resources)
                        {
                            if (resource != null)
                            {
                                projectColumnValues.Add(resource.GetResourceFieldText((int)columnId, 0, _file.Lang));
                            }
                            else
                            {
                                projectColumnValues.Add(string.Empty);
                            }
                        }
                        else
                        {
                            if(assignment != null)
                            {
                                // Looks up the row's name in the pairs built by
                                // GetAssignmentColumnNames. Because First is used, the name must
                                // be present there, which holds for names picked from
                                // _columnNames.
                                VelvarioExportToExcelSharedProject.ColumnIdAndType idAndAssignmentColumnType = _idAndColumnNameAssignments.First(column => column.ColumnName.Equals(columnName)).ColumnIdAndType;
                                projectColumnValues.Add(assignment.GetAssignmentFieldText(idAndAssignmentColumnType.ColumnId, assignment, idAndAssignmentColumnType.Type, 0, _file.Lang));
                            }
                            else
                            {
                                projectColumnValues.Add(string.Empty);
                            }
                        }
                    }
                }
            }
            return projectColumnValues;
        }

        /// <summary>
        /// Writes the grid's mapping into the export model, replacing any list stored there before.
        /// For tasks and resources, each row with a resolvable ID and a non-null Excel header
        /// becomes an ID and header pair, in grid order. For assignments, the entry's ColumnName
        /// holds the Excel header, and its ID and type are looked up by the project column name.
        /// The lookup uses FirstOrDefault, so an unknown name stores a null ID and type.
        /// </summary>
        public void GetColumnNamesFromGrid()
        {
            if(_mappingType == ExportToExcelMappingType.Tasks || _mappingType == ExportToExcelMappingType.Resources)
            {
                List<VelvarioExportToExcelSharedProject.ColumnIdAndExcelName> result = new List<VelvarioExportToExcelSharedProject.ColumnIdAndExcelName>();
                for (int i = 0; i < mappingGridPanel.Items.Count; i++)
                {
                    GridItem item = mappingGridPanel.Items[i];
                    if (item != null)
                    {
                        string excelName = item[2];
                        int? columnId = GetColumnId(item);
                        if (columnId != null && excelName != null)
                        {
                            result.Add(new VelvarioExportToExcelSharedProject.ColumnIdAndExcelName() { ColumnId = (int)columnId, ExcelColumnName = excelName });
                        }
                    }
                }
                if (_mappingType == ExportToExcelMappingType.Tasks)
                {
                    _exportModel.TaskColumns = result;
                }
                else if (_mappingType == ExportToExcelMappingType.Resources)
                {
                    _exportModel.ResourceColumns = result;
                }
            }
            else
            {
                List<VelvarioExportToExcelSharedProject.ColumnNameIdAndType> result = new List<VelvarioExportToExcelSharedProject.ColumnNameIdAndType>();
                for (int i = 0; i < mappingGridPanel.Items.Count; i++)
                {
                    GridItem item = mappingGridPanel.Items[i];
                    if (item != null)
                    {
                        string projectColumnName = item[1];
                        string excelName = item[2];
                        if(!string.IsNullOrEmpty(projectColumnName) && excelName != null)
                        {
                            result.Add(new VelvarioExportToExcelSharedProject.ColumnNameIdAndType() { ColumnName = excelName, ColumnIdAndType = _idAndColumnNameAssignments.FirstOrDefault(column => column.ColumnName.Equals(projectColumnName))?.ColumnIdAndType });
                        }
                    }
                }
                _exportModel.AssignmentColumns = result;
            }
        }

        /// <summary>
        /// Returns the ID of the first column with this exact name. Returns null when nothing
        /// matches, and always for assignments, where the list is null.
        /// </summary>
        private int? GetColumnId(string columnName)
        {
            if(_columnsByIdAndName != null)
            {
                foreach (KeyValuePair<int, string> kvp in _columnsByIdAndName)
                {
                    if (kvp.Value.Equals(columnName))
                    {
                        return kvp.Key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The tag set when a row was filled or picked wins over the name. Two IDs can carry the
        /// same display name, and the name lookup would return only the first of them.
        /// </summary>
        private int? GetColumnId(GridItem item)
        {
            if (item is InfoItem infoItem && infoItem.Tag is int tag)
            {
                return tag;
            }

            return GetColumnId(item[1]);
        }
        /// <summary>
        /// Has no effect for assignments or for items that aren't InfoItem. An index outside the
        /// list stores a null tag, so GetColumnId falls back to the name.
        /// </summary>
        private void SetColumnIdTag(GridItem item, int columnIndex)
        {
            if (!(item is InfoItem infoItem) || _columnsByIdAndName == null)
            {
                return;
            }

            infoItem.Tag = columnIndex >= 0 && columnIndex < _columnsByIdAndName.Count
                ? _columnsByIdAndName[columnIndex].Key
                : (object)null;
        }

        /// <summary>
        /// Counts all rows, blanks included, against a limit of 255, which is below the grid's
        /// 450-row maximum.
        /// </summary>
        public bool ShouldDisplayTooManyFieldsMessage()
        {
            return mappingGridPanel.Items.Count > 255;
        }

        /// <summary>
        /// True for null, empty or whitespace-only text.
        /// </summary>
        public bool ShouldDisplayEmptyDestinationSheetMessage()
        {
            return string.IsNullOrEmpty(destinationWorksheetTextBox.Text) || string.IsNullOrWhiteSpace(destinationWorksheetTextBox.Text);
        }

        /// <summary>
        /// A grid holding only blank placeholder rows does not count as empty here.
        /// </summary>
        public bool ShouldDisplayEmptyGridMessage()
        {
            return mappingGridPanel.Items.Count == 0;
        }

        /// <summary>
        /// Disposes the container's components only on an explicit dispose, then lets the base
        /// control release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and sets their positions, sizes and fallback captions.
        /// SetLanguage replaces those captions, and the grid settings made here are overwritten by
        /// SetMappingPanelProperties and SetPreviewGridProperties. The three preview grids sit in a
        /// top-down, auto-scrolling flow panel, so a wide preview scrolls sideways beside the fixed
        /// row labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.mapDataLabel = new TalvaDor.HLabel();
            this.destinationWorksheetLabel = new TalvaDor.HLabel();
            this.destinationWorksheetTextBox = new TalvaDor.HTextBox();
            this.exportFilterLabel = new TalvaDor.HLabel();
            this.filterComboBox = new TalvaDor.HComboBox();
            this.verifyLabel = new TalvaDor.HLabel();
            this.deleteRowButton = new TalvaDor.HButton();
            this.addAllButton = new TalvaDor.HButton();
            this.clearAllButton = new TalvaDor.HButton();
            this.insertRowButton = new TalvaDor.HButton();
            this.basedOnTableButton = new TalvaDor.HButton();
            this.previewLabel = new TalvaDor.HLabel();
            this.mappingGridPanel = new Velvario.GalraLix.Controls.GridPanel.GridPanelExportToExcel();
            this.previewGridPanelFirstRow = new Velvario.GalraLix.Controls.GridPanel.GridPanel();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.previewGridPanelSecondRow = new Velvario.GalraLix.Controls.GridPanel.GridPanel();
            this.previewGridPanelThirdRow = new Velvario.GalraLix.Controls.GridPanel.GridPanel();
            this.smallPreviewPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.previewGridThirdRowLabel = new TalvaDor.HLabel();
            this.previewGridSecondRowLabel = new TalvaDor.HLabel();
            this.previewGridFirstRowLabel = new TalvaDor.HLabel();
            this.moveUpButton = new TalvaDor.HButton();
            this.moveDownButton = new TalvaDor.HButton();
            this.moveLabel = new TalvaDor.HLabel();
            this.previewPanel.SuspendLayout();
            this.smallPreviewPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mapDataLabel
            // 
            this.mapDataLabel.Location = new System.Drawing.Point(20, 10);
            this.mapDataLabel.Name = "mapDataLabel";
            this.mapDataLabel.Size = new System.Drawing.Size(400, 13);
            this.mapDataLabel.Text = "Map Tasks Data";
            // 
            // destinationWorksheetLabel
            // 
            this.destinationWorksheetLabel.Location = new System.Drawing.Point(30, 30);
            this.destinationWorksheetLabel.Name = "destinationWorksheetLabel";
            this.destinationWorksheetLabel.Size = new System.Drawing.Size(500, 13);
            this.destinationWorksheetLabel.Text = "Destination worksheet name:";
            // 
            // destinationWorksheetTextBox
            // 
            this.destinationWorksheetTextBox.Location = new System.Drawing.Point(30, 50);
            this.destinationWorksheetTextBox.Name = "destinationWorksheetTextBox";
            this.destinationWorksheetTextBox.Size = new System.Drawing.Size(243, 21);
            this.destinationWorksheetTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // exportFilterLabel
            // 
            this.exportFilterLabel.Location = new System.Drawing.Point(303, 30);
            this.exportFilterLabel.Name = "exportFilterLabel";
            this.exportFilterLabel.Size = new System.Drawing.Size(150, 13);
            this.exportFilterLabel.Text = "Export filter:";
            // 
            // filterComboBox
            // 
            this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox.FormattingEnabled = true;
            this.filterComboBox.Location = new System.Drawing.Point(303, 50);
            this.filterComboBox.Name = "filterComboBox";
            this.filterComboBox.Size = new System.Drawing.Size(243, 21);
            this.filterComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // verifyLabel
            // 
            this.verifyLabel.Location = new System.Drawing.Point(20, 80);
            this.verifyLabel.Name = "verifyLabel";
            this.verifyLabel.Size = new System.Drawing.Size(400, 13);
            this.verifyLabel.Text = "Verify or edit how you want to map the data";
            // 
            // mappingGridPanel
            // 
            this.mappingGridPanel.ColumnKey = 0;
            this.mappingGridPanel.Header = null;
            this.mappingGridPanel.Items = null;
            this.mappingGridPanel.Location = new System.Drawing.Point(30, 100);
            this.mappingGridPanel.Name = "mappingGridPanel";
            this.mappingGridPanel.RowMaxCount = 0;
            ((Velvario.GalraLix.Controls.GridPanel.GridPanel)this.mappingGridPanel).SelectedCell = "";
            this.mappingGridPanel.SelectedCellPoint = new System.Drawing.Point(0, 0);
            this.mappingGridPanel.SelectedHeader = 0;
            this.mappingGridPanel.SelectedIndex = 0;
            this.mappingGridPanel.Size = new System.Drawing.Size(470, 120);
            this.mappingGridPanel.TabStop = true;
            this.mappingGridPanel.VisibleRows = 0;
            this.mappingGridPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // addAllButton
            // 
            this.addAllButton.Location = new System.Drawing.Point(30, 250);
            this.addAllButton.Name = "addAllButton";
            this.addAllButton.Size = new System.Drawing.Size(85, 23);
            this.addAllButton.Text = "Add all";
            this.addAllButton.UseVisualStyleBackColor = true;
            // 
            // clearAllButton
            // 
            this.clearAllButton.Location = new System.Drawing.Point(125, 250);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(85, 23);
            this.clearAllButton.Text = "Clear all";
            this.clearAllButton.UseVisualStyleBackColor = true;
            // 
            // insertRowButton
            // 
            this.insertRowButton.Location = new System.Drawing.Point(220, 250);
            this.insertRowButton.Name = "insertRowButton";
            this.insertRowButton.Size = new System.Drawing.Size(85, 23);
            this.insertRowButton.Text = "Insert Row";
            this.insertRowButton.UseVisualStyleBackColor = true;
            // 
            // deleteRowButton
            // 
            this.deleteRowButton.Location = new System.Drawing.Point(315, 250);
            this.deleteRowButton.Name = "deleteRowButton";
            this.deleteRowButton.Size = new System.Drawing.Size(86, 23);
            this.deleteRowButton.Text = "Delete row";
            this.deleteRowButton.UseVisualStyleBackColor = true;
            // 
            // basedOnTableButton
            // 
            this.basedOnTableButton.Location = new System.Drawing.Point(410, 250);
            this.basedOnTableButton.Name = "basedOnTableButton";
            this.basedOnTableButton.Size = new System.Drawing.Size(130, 23);
            this.basedOnTableButton.Text = "Based on Table";
            this.basedOnTableButton.UseVisualStyleBackColor = true;
            // 
            // previewLabel
            // 
            this.previewLabel.Location = new System.Drawing.Point(20, 280);
            this.previewLabel.Name = "previewLabel";
            this.previewLabel.Size = new System.Drawing.Size(100, 13);
            this.previewLabel.Text = "Preview";
            // 
            // previewPanel
            // 
            this.previewPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.previewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewPanel.Controls.Add(this.previewGridThirdRowLabel);
            this.previewPanel.Controls.Add(this.previewGridSecondRowLabel);
            this.previewPanel.Controls.Add(this.previewGridFirstRowLabel);
            this.previewPanel.Controls.Add(this.smallPreviewPanel);
            this.previewPanel.Location = new System.Drawing.Point(30, 300);
            this.previewPanel.Name = "previewPanel";
            this.previewPanel.Size = new System.Drawing.Size(516, 114);
            // 
            // previewGridFirstRowLabel
            // 
            this.previewGridFirstRowLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewGridFirstRowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previewGridFirstRowLabel.Location = new System.Drawing.Point(0, 0);
            this.previewGridFirstRowLabel.Margin = new System.Windows.Forms.Padding(0);
            this.previewGridFirstRowLabel.Name = "previewGridFirstRowLabel";
            this.previewGridFirstRowLabel.Size = new System.Drawing.Size(87, 30);
            this.previewGridFirstRowLabel.Text = "Project:";
            this.previewGridFirstRowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // previewGridSecondRowLabel
            // 
            this.previewGridSecondRowLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewGridSecondRowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previewGridSecondRowLabel.Location = new System.Drawing.Point(0, 30);
            this.previewGridSecondRowLabel.Margin = new System.Windows.Forms.Padding(0);
            this.previewGridSecondRowLabel.Name = "previewGridSecondRowLabel";
            this.previewGridSecondRowLabel.Size = new System.Drawing.Size(87, 30);
            this.previewGridSecondRowLabel.Text = "Excel:";
            this.previewGridSecondRowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // previewGridThirdRowLabel
            // 
            this.previewGridThirdRowLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewGridThirdRowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previewGridThirdRowLabel.Location = new System.Drawing.Point(0, 60);
            this.previewGridThirdRowLabel.Margin = new System.Windows.Forms.Padding(0);
            this.previewGridThirdRowLabel.Name = "previewGridThirdRowLabel";
            this.previewGridThirdRowLabel.Size = new System.Drawing.Size(87, 30);
            this.previewGridThirdRowLabel.Text = "Preview:";
            this.previewGridThirdRowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // smallPreviewPanel
            // 
            this.smallPreviewPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.smallPreviewPanel.AutoScroll = true;
            this.smallPreviewPanel.Controls.Add(this.previewGridPanelFirstRow);
            this.smallPreviewPanel.Controls.Add(this.previewGridPanelSecondRow);
            this.smallPreviewPanel.Controls.Add(this.previewGridPanelThirdRow);
            this.smallPreviewPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.smallPreviewPanel.Location = new System.Drawing.Point(87, 0);
            this.smallPreviewPanel.Name = "smallPreviewPanel";
            this.smallPreviewPanel.Size = new System.Drawing.Size(429, 109);
            this.smallPreviewPanel.WrapContents = false;
            // 
            // previewGridPanelFirstRow
            // 
            this.previewGridPanelFirstRow.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.previewGridPanelFirstRow.Header = null;
            this.previewGridPanelFirstRow.Items = null;
            this.previewGridPanelFirstRow.Location = new System.Drawing.Point(0, 0);
            this.previewGridPanelFirstRow.Margin = new System.Windows.Forms.Padding(0);
            this.previewGridPanelFirstRow.Name = "previewGridPanelFirstRow";
            this.previewGridPanelFirstRow.RowMaxCount = 0;
            this.previewGridPanelFirstRow.SelectedCell = "";
            this.previewGridPanelFirstRow.SelectedHeader = 0;
            this.previewGridPanelFirstRow.SelectedIndex = 0;
            this.previewGridPanelFirstRow.Size = new System.Drawing.Size(424, 30);
            this.previewGridPanelFirstRow.TabStop = true;
            this.previewGridPanelFirstRow.VisibleRows = 0;
            this.previewGridPanelFirstRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // previewGridPanelSecondRow
            // 
            this.previewGridPanelSecondRow.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.previewGridPanelSecondRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.previewGridPanelSecondRow.Header = null;
            this.previewGridPanelSecondRow.Items = null;
            this.previewGridPanelSecondRow.Location = new System.Drawing.Point(0, 30);
            this.previewGridPanelSecondRow.Margin = new System.Windows.Forms.Padding(0);
            this.previewGridPanelSecondRow.Name = "previewGridPanelSecondRow";
            this.previewGridPanelSecondRow.RowMaxCount = 0;
            this.previewGridPanelSecondRow.SelectedCell = "";
            this.previewGridPanelSecondRow.SelectedHeader = 0;
            this.previewGridPanelSecondRow.SelectedIndex = 0;
            this.previewGridPanelSecondRow.Size = new System.Drawing.Size(424, 30);
            this.previewGridPanelSecondRow.TabStop = true;
            this.previewGridPanelSecondRow.VisibleRows = 0;
            this.previewGridPanelSecondRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // previewGridPanelThirdRow
            // 
            this.previewGridPanelThirdRow.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.previewGridPanelThirdRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.previewGridPanelThirdRow.Header = null;
            this.previewGridPanelThirdRow.Items = null;
            this.previewGridPanelThirdRow.Location = new System.Drawing.Point(0, 60);
            this.previewGridPanelThirdRow.Margin = new System.Windows.Forms.Padding(0);
            this.previewGridPanelThirdRow.Name = "previewGridPanelThirdRow";
            this.previewGridPanelThirdRow.RowMaxCount = 0;
            this.previewGridPanelThirdRow.SelectedCell = "";
            this.previewGridPanelThirdRow.SelectedHeader = 0;
            this.previewGridPanelThirdRow.SelectedIndex = 0;
            this.previewGridPanelThirdRow.Size = new System.Drawing.Size(424, 30);
            this.previewGridPanelThirdRow.TabStop = true;
            this.previewGridPanelThirdRow.VisibleRows = 0;
            this.previewGridPanelThirdRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Location = new System.Drawing.Point(510, 125);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(30, 23);
            this.moveUpButton.Text = "Up";
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Image = Resources.exportUpArrow;
            // 
            // moveDownButton
            // 
            this.moveDownButton.Location = new System.Drawing.Point(510, 175);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(30, 23);
            this.moveDownButton.Text = "Down";
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Image = Resources.exportDownArrow;
            // 
            // moveLabel
            // 
            this.moveLabel.Location = new System.Drawing.Point(510, 155);
            this.moveLabel.Name = "moveLabel";
            this.moveLabel.Size = new System.Drawing.Size(100, 13);
            this.moveLabel.Text = "Move";
            // 
            // ExportToExcelMappingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.previewPanel);
            this.Controls.Add(this.deleteRowButton);
            this.Controls.Add(this.addAllButton);
            this.Controls.Add(this.clearAllButton);
            this.Controls.Add(this.insertRowButton);
            this.Controls.Add(this.basedOnTableButton);
            this.Controls.Add(this.mappingGridPanel);
            this.Controls.Add(this.previewLabel);
            this.Controls.Add(this.verifyLabel);
            this.Controls.Add(this.destinationWorksheetTextBox);
            this.Controls.Add(this.destinationWorksheetLabel);
            this.Controls.Add(this.exportFilterLabel);
            this.Controls.Add(this.filterComboBox);
            this.Controls.Add(this.mapDataLabel);
            this.Controls.Add(this.moveLabel);
            this.Controls.Add(this.moveUpButton);
            this.Controls.Add(this.moveDownButton);
            this.Name = "ImportMappingControl";
            this.Size = new System.Drawing.Size(576, 430);
            this.previewPanel.ResumeLayout(false);
            this.smallPreviewPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TalvaDor.HLabel mapDataLabel;
        private TalvaDor.HLabel destinationWorksheetLabel;
        private TalvaDor.HTextBox destinationWorksheetTextBox;
        private TalvaDor.HLabel exportFilterLabel;
        private TalvaDor.HComboBox filterComboBox;
        private TalvaDor.HLabel verifyLabel;
        private TalvaDor.HButton deleteRowButton;
        private TalvaDor.HButton addAllButton;
        private TalvaDor.HButton clearAllButton;
        private TalvaDor.HButton insertRowButton;
        private TalvaDor.HButton basedOnTableButton;
        private TalvaDor.HLabel previewLabel;
        /// <summary>
        /// Holds the mapping rows: item[1] is the project column name, item[2] is the Excel header,
        /// and Tag holds the column ID once one is known.
        /// </summary>
        private GridPanelExportToExcel mappingGridPanel;
        /// <summary>
        /// The first of three one-row preview grids, each rebuilt from the mapping grid on every
        /// refresh.
        /// </summary>
        private Velvario.GalraLix.Controls.GridPanel.GridPanel previewGridPanelFirstRow;
        private System.Windows.Forms.Panel previewPanel;
        private Velvario.GalraLix.Controls.GridPanel.GridPanel previewGridPanelSecondRow;
        private Velvario.GalraLix.Controls.GridPanel.GridPanel previewGridPanelThirdRow;
        private System.Windows.Forms.FlowLayoutPanel smallPreviewPanel;
        private TalvaDor.HLabel previewGridThirdRowLabel;
        private TalvaDor.HLabel previewGridSecondRowLabel;
        private TalvaDor.HLabel previewGridFirstRowLabel;
        private TalvaDor.HButton moveUpButton;
        private TalvaDor.HButton moveDownButton;
        private TalvaDor.HLabel moveLabel;
        private IContainer components;
    }
}
