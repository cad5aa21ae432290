using System.Collections;
using System.Collections.Generic;
using ValdeTra.Mpp;
using TaskUpdateEditableButton = Velvario.GalraLix.src.Screens.Common.GridControl.TaskUpdateEditableButton;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// The grid's columns, one for each column of the table, in the table's order, with the
    /// header's height.
    /// </summary>
    public class TColumnsCollection : IEnumerable<TColumn>
    {
        private readonly List<TColumn> columns = new List<TColumn>();

        /// <summary>
        /// While the task update fields are being chosen, every task column gets the check box
        /// that lets team members edit its field.
        /// </summary>
        public TColumnsCollection(GridControl parentGrid, Table table, int height)
        {
            Height = height;
            ClassType columnType = table.ResourceFlag ? ClassType.Resource : ClassType.Task;
            foreach (Column column in table.Columns)
            {
                var tColumn = new TColumn(parentGrid, column, columnType) { ColumnIndex = columns.Count };
                if (columnType == ClassType.Task && Global.app.InTaskUpdateConfigurator)
                {
                    tColumn.RightButton = new TaskUpdateEditableButton(parentGrid, tColumn);
                }
                columns.Add(tColumn);
            }
        }

        public TColumn this[int index] => columns[index];

        public int Count => columns.Count;

        /// <summary>
        /// The header's height in pixels.
        /// </summary>
        public int Height { get; set; }

        public int IndexOf(TColumn column)
        {
            return columns.IndexOf(column);
        }

        public List<TColumn> GetList()
        {
            return columns;
        }

        public List<TColumn> GetListClone()
        {
            return new List<TColumn>(columns);
        }

        public void SelectAll()
        {
            foreach (TColumn column in columns)
            {
                column.Selected = true;
            }
        }

        public void DisposeRightButtons()
        {
            foreach (TColumn column in columns)
            {
                column.RightButton?.Dispose();
            }
        }

        public IEnumerator<TColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
