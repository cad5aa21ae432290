using ValdeTra.src.mpp.Agile;
using Velvario.GalraLix.src.Forms;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>
    /// The sprints of the open file: title, duration, start and finish. When editable, a sprint is
    /// renamed by editing its title.
    /// </summary>
    public class GridPanelManageSprints : GridPanelEnhanced
    {
        private const int TitleColumn = 1;

        /// <summary>The dialog the grid sits in.</summary>
        public ManageSprintsDialog Dialog { get; set; }

        public void Initialize(bool isEditable)
        {
            Header = new Header();
            AddColumn(new GridColumn(25, ""));
            AddColumn(new GridColumn(300, Global.lang.ValueForKey("TASK_SPRINT"), isEditable) { ControlType = ColumnControlType.TextBox });
            AddColumn(new GridColumn(130, Global.lang.ValueForKey("kColumn_Duration")));
            AddColumn(new GridColumn(150, Global.lang.ValueForKey("kColumn_Start")));
            AddColumn(new GridColumn(150, Global.lang.ValueForKey("kColumn_Finish")));
            ColumnKey = TitleColumn;

            AfterCellChange += GridPanelManageSprints_AfterCellChange;
            // The sprints are made to run through the dialog's date before they are shown.
            Dialog.FillGrid(System.DateTime.MinValue, true);
            InitializeCellValues();
            SelectedCellPoint = new System.Drawing.Point(TitleColumn, 0);
        }

        /// <summary>Rebuilds the rows from the file's sprints, in their order.</summary>
        public void InitializeCellValues()
        {
            InfoItems items = new InfoItems();
            foreach (Sprint sprint in Global.app.mFile.Sprints)
            {
                items.Add(new InfoItem(sprint));
            }
            Items = items;
        }

        private void GridPanelManageSprints_AfterCellChange(GridCell cell, GridCellEventArgs eventArgs)
        {
            Sprint sprint = ((InfoItem)Items[cell.Row]).Tag as Sprint;
            if (cell.Column == TitleColumn && sprint != null && !string.IsNullOrWhiteSpace(cell.Value))
            {
                sprint.Title = cell.Value;
            }
        }
    }
}
