/*
 * Builds a grid of five numbered risk levels with empty names, whose name column is the key column
 * and can be edited when isEditable is set.
 */
namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>
    /// The risk levels of the risk management options: a numbered row per level.
    /// </summary>
    public class GridPanelRiskLevels : GridPanelEnhanced
    {
        private const int LevelRows = 5;

        public void Initialize(bool isEditable)
        {
            Header = new Header();
            AddColumn(new GridColumn(40, ""));
            AddColumn(new GridColumn(300, Global.lang.ValueForKey("kRiskLevel"), isEditable) { ControlType = ColumnControlType.TextBox, CanBeTheFirstModifier = true });
            ColumnKey = 1;

            InfoItems items = new InfoItems();
            for (int index = 1; index <= LevelRows; index++)
            {
                items.Add(InfoItem.FromRiskLevel(index, string.Empty));
            }
            // RowMaxCount is set to the same five rows the loop has just made.
            RowMaxCount = LevelRows;
            Items = items;
            // Selection starts on the first level's name cell.
            SelectedCellPoint = new System.Drawing.Point(ColumnKey, 0);
        }
    }
}
