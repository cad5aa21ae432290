using System;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>Setting Cancel before a cell changes keeps its old text.</summary>
    public class GridCellEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public delegate void CellChangeEventHandler(GridCell cell, GridCellEventArgs eventArgs);

    public delegate void ComboBoxTouchValueChangedEventHandler(GridCell cell, int selectedIndex);
}
