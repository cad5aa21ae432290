namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>
    /// The mapping grid of the Export to Excel wizard: a project field picked from a ComboBoxTouch
    /// column per row, next to its Excel column name. The wizard sets its columns and rows.
    /// </summary>
    public class GridPanelExportToExcel : GridPanelEnhanced
    {
    }
}
