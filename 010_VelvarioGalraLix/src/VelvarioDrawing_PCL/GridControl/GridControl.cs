/*
 * Draws a table of the view's tasks or resources through the portable graphics, and turns the
 * input the host forwards into a focused cell, cursor changes and requests for resource
 * information. Painting and hit testing share the same layout. A column's pixel width is its table
 * width times a fixed factor, and rows of the view's minimum row height sit under a header band.
 * The focused row and column are fields: a mouse down on a cell sets them and the arrow keys move
 * them. Changes are reported through the host's callbacks so it repaints or updates the cursor.
 */
using System;
using System.Collections;
using ValdeTra.Mpp;
using VelvarioDrawing_PCL.PseudoDrawing;
using VelvarioDrawing_PCL.PseudoInteractions;

namespace VelvarioDrawing_PCL.GridControl
{
    using ScreenControl = Velvario.GalraLix.Screens.ScreenControl;

    /// <summary>
    /// The header of the portable grid.
    /// </summary>
    public class GridColumns
    {
        public int Height { get; set; } = 20;
    }

    /// <summary>
    /// A grid of the screen's items drawn through the portable graphics: one column for each
    /// column of the view's table, one row for each task or resource, a focused cell moved by
    /// the mouse and the arrow keys. A double click on a resource asks the host to show its
    /// information. The host forwards input and paints when asked to.
    /// </summary>
    public class GridControl
    {
        /// <summary>
        /// A table width of 10 becomes 70 pixels, the same in painting, GetCellAt and
        /// IsOnColumnEdge.
        /// </summary>
        private const int PixelsPerCharacter = 7;

        private static readonly Color HeaderColor = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// Both stay -1 until a mouse down lands on a cell, and until then ProcessKey ignores every
        /// key.
        /// </summary>
        private int focusedRow = -1;
        private int focusedColumn = -1;

        public Action OnInvalidate;

        public Action<Rectangle> OnInvalidateRect;

        public Action OnFocus;

        public event EventHandler OnCursorChanged;

        public Action<Resource> ShowResourceInfo;

        public Cursor Cursor { get; private set; } = Cursor.Default;

        public PanelDB Parent { get; set; }

        public ScreenControl ScreenControlParent { get; set; }

        public GridColumns TColumns { get; } = new GridColumns();

        /// <summary>
        /// Where the pointer is, set by the host before it forwards a mouse event.
        /// </summary>
        public Point MousePosition { get; set; }

        public MouseButtons MouseButtons { get; set; }

        public Size Size { get; set; }

        private ViewData View => ScreenControlParent?.View;

        /// <summary>
        /// A resource view lists the view's resources and any other view lists the screen's tasks.
        /// With no view the list is empty, so nothing is painted or hit.
        /// </summary>
        private IList Items => View == null ? new ArrayList() : View.ItemsType == ClassType.Resource ? (IList)View.AllResources : ScreenControlParent.AllTasks;

        private IList Columns => View?.Table == null ? new ArrayList() : (IList)View.Table.Columns;

        /// <summary>
        /// 17 pixels when there is no view.
        /// </summary>
        private int RowHeight => View?.MinRowHeight ?? 17;

        public void OnPaint(PaintEventArgs e)
        {
            IGraphics g = e.Graphics;
            // The whole clip area is cleared first, so space past the last row or column stays
            // white.
            g.FillRectangle(Color.White, e.ClipRectangle);
            IList columns = Columns;
            IList items = Items;
            // Columns are painted one at a time, header then cells downwards, and left grows by
            // each width so the next column starts where this one ended.
            int left = 0;
            for (int column = 0; column < columns.Count; column++)
            {
                var tableColumn = (Column)columns[column];
                int width = tableColumn.Width * PixelsPerCharacter;
                var header = new Rectangle(left, 0, width, TColumns.Height);
                g.FillRectangle(HeaderColor, header);
                g.DrawString(tableColumn.Title, 7.9f, false, Color.Black, header, TextAlignment.Center);
                g.DrawLine(Color.Gray, header.Right - 1, 0, header.Right - 1, TColumns.Height);
                int top = TColumns.Height;
                // Rows always start with the first item right under the header and stop once they
                // pass the control's height.
                for (int row = 0; row < items.Count && top < Size.Height; row++)
                {
                    var cell = new Rectangle(left, top, width, RowHeight);
                    // The first column is shaded and centred like a header.
                    if (column == 0)
                    {
                        g.FillRectangle(HeaderColor, cell);
                    }
                    g.DrawString(GetText(items[row], tableColumn.FieldType), 8f, false, Color.Black, cell, column == 0 ? TextAlignment.Center : TextAlignment.Near);
                    g.DrawLine(Color.LightGray, cell.Right - 1, cell.Y, cell.Right - 1, cell.Bottom - 1);
                    g.DrawLine(Color.LightGray, cell.X, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
                    // The focused cell gets a black outline over its grid lines.
                    if (row == focusedRow && column == focusedColumn)
                    {
                        g.DrawRectangle(Color.Black, cell);
                    }
                    top += RowHeight;
                }
                left += width;
            }
            // The line under the header ends at the last column's right edge.
            g.DrawLine(Color.Gray, 0, TColumns.Height - 1, left, TColumns.Height - 1);
        }

        private string GetText(object item, int fieldType)
        {
            // Reached only while painting columns, and columns exist only when View.Table is set.
            int dateFormat = View.Table.DateFormat;
            if (item is Task task)
            {
                return task.GetTaskFieldText(fieldType, dateFormat, task.ParentFile.Lang) ?? string.Empty;
            }
            if (item is Resource resource)
            {
                return resource.GetResourceFieldText(fieldType, dateFormat, resource.ParentFile.Lang) ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// The column at x and the row at y (-1 for none); the header is row -1.
        /// </summary>
        private void GetCellAt(int x, int y, out int row, out int column)
        {
            // An x past the last column's edge leaves the column at -1.
            column = -1;
            int left = 0;
            IList columns = Columns;
            for (int index = 0; index < columns.Count; index++)
            {
                left += ((Column)columns[index]).Width * PixelsPerCharacter;
                if (x < left)
                {
                    column = index;
                    break;
                }
            }
            // With a 20-pixel header and 17-pixel rows, y = 19 gives -1, y = 20 gives row 0 and y
            // = 54 gives (54 - 20) / 17 = 2. A row at or past the item count is also -1.
            row = y < TColumns.Height ? -1 : (y - TColumns.Height) / RowHeight;
            if (row >= Items.Count)
            {
                row = -1;
            }
        }

        private bool IsOnColumnEdge(int x)
        {
            int right = 0;
            foreach (Column column in Columns)
            {
                right += column.Width * PixelsPerCharacter;
                // Widths 10 and 5 give edges at 70 and 105, so x from 67 to 73 matches the first
                // edge.
                if (Math.Abs(x - right) <= 3)
                {
                    return true;
                }
            }
            return false;
        }

        public void OnMouseDown(MouseEventArgs e)
        {
            // Focus is asked for even when the click misses every cell, and then the focused cell
            // stays as it was.
            OnFocus?.Invoke();
            GetCellAt(e.X, e.Y, out int row, out int column);
            if (row >= 0 && column >= 0)
            {
                focusedRow = row;
                focusedColumn = column;
                OnInvalidate?.Invoke();
            }
        }

        public void OnMouseUp(MouseEventArgs e)
        {
        }

        public void OnMouseMove(MouseEventArgs e)
        {
            // The resize cursor shows only inside the header band near a column edge. The event
            // fires only when the cursor actually changes.
            Cursor cursor = e.Y < TColumns.Height && IsOnColumnEdge(e.X) ? Cursor.SizeWE : Cursor.Default;
            if (cursor != Cursor)
            {
                Cursor = cursor;
                OnCursorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A double click on a resource's row asks for its information.
        /// </summary>
        public void OnDoubleClick(EventArgs e)
        {
            // The double click carries no position, so the position and button the host stored are
            // used. The column does not matter, so any cell of the row counts.
            GetCellAt(MousePosition.X, MousePosition.Y, out int row, out _);
            if (MouseButtons == MouseButtons.Left && row >= 0 && Items[row] is Resource resource)
            {
                ShowResourceInfo?.Invoke(resource);
            }
        }

        /// <summary>
        /// The arrow keys move the focused cell; returns whether the key was used.
        /// </summary>
        public bool ProcessKey(Keys key)
        {
            if (focusedRow < 0)
            {
                return false;
            }
            switch (key)
            {
                case Keys.Up:
                    focusedRow = Math.Max(0, focusedRow - 1);
                    break;
                case Keys.Down:
                    // With 5 items, Down on row 4 leaves the row at 4. Up and Left stop at 0 the
                    // same way.
                    focusedRow = Math.Min(Items.Count - 1, focusedRow + 1);
                    break;
                case Keys.Left:
                    focusedColumn = Math.Max(0, focusedColumn - 1);
                    break;
                case Keys.Right:
                    focusedColumn = Math.Min(Columns.Count - 1, focusedColumn + 1);
                    break;
                default:
                    return false;
            }
            // Only a used arrow key repaints. Other keys return false so the host can handle them.
            OnInvalidate?.Invoke();
            return true;
        }
    }
}
