using System;
using System.Collections.Generic;
using System.Drawing;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// One column of the grid: a column of the view's table, its header box and the cells of the
    /// data rows under it (Cells follows the order of TRows; empty rows are not in it). The table
    /// keeps widths in characters; the grid works in pixels.
    /// </summary>
    public class TColumn
    {
        /// <summary>
        /// Pixels one character of a column width takes.
        /// </summary>
        public const int PixelsPerCharacter = 7;

        internal static readonly Font HeaderFont = new Font("Arial", 7.9f);

        private static ColumnTitles columnTitles;
        private static Lang columnTitlesLang;

        public TColumn(GridControl parentGrid, Column column, ClassType columnType)
        {
            ParentGrid = parentGrid;
            Column = column;
            ColumnType = columnType;
        }

        /// <summary>
        /// The column titles in the program's language, made again when the language changes.
        /// </summary>
        public static ColumnTitles mColumnTitles
        {
            get
            {
                if (columnTitles == null || columnTitlesLang != Global.lang)
                {
                    columnTitlesLang = Global.lang;
                    columnTitles = new ColumnTitles(Global.lang);
                }
                return columnTitles;
            }
        }

        public GridControl ParentGrid { get; }

        public Column Column { get; }

        /// <summary>
        /// Whether the column shows task or resource fields.
        /// </summary>
        public ClassType ColumnType { get; }

        public List<TCell> Cells { get; } = new List<TCell>();

        public int ColumnIndex { get; set; }

        public TColumnButtonBase RightButton { get; set; }

        public int FieldType => Column.FieldType;

        public int Width
        {
            get => Column.Width * PixelsPerCharacter;
            set => Column.Width = (int)Math.Ceiling(Math.Max(0, value) / (double)PixelsPerCharacter);
        }

        /// <summary>
        /// The header's height, the same for every column.
        /// </summary>
        public int Height => ParentGrid.TColumns.Height;

        /// <summary>
        /// The column's own title, or the field's title when it has none.
        /// </summary>
        public string Title
        {
            get
            {
                if (!string.IsNullOrEmpty(Column.Title))
                {
                    return Column.Title;
                }
                List<string> titles = ColumnType == ClassType.Resource ? mColumnTitles.RESOURCE_COLUMNS : mColumnTitles.TASK_COLUMNS;
                return FieldType >= 0 && FieldType < titles.Count ? titles[FieldType] ?? string.Empty : string.Empty;
            }
        }

        /// <summary>
        /// The selected flag alone, without touching the grid's selected cells.
        /// </summary>
        public bool _Selected;

        /// <summary>
        /// Selecting a column adds the cells of its data rows to the grid's selection (to the
        /// current group); clearing it takes them out.
        /// </summary>
        public bool Selected
        {
            get => _Selected;
            set
            {
                _Selected = value;
                foreach (TCell cell in Cells)
                {
                    if (value)
                    {
                        ParentGrid.SelectedCells.Add(cell);
                    }
                    else
                    {
                        ParentGrid.SelectedCells.Remove(cell);
                    }
                }
            }
        }

        public Column GetColumnBase()
        {
            return Column;
        }

        /// <summary>
        /// Draws the header box on the screen at left and places the header's button in it.
        /// </summary>
        public void Draw(Graphics g, int left)
        {
            if (Width <= 0)
            {
                return;
            }
            DrawHeader(g, new RectangleF(left, 0, Width, Height), 1f, null, null);
            if (RightButton != null)
            {
                RightButton.SetNewPosition(left, 0, Width, Height);
                RightButton.ButtonVisible = true;
            }
        }

        /// <summary>
        /// Draws the header box at (x, y) scaled by the zoom percentages, for printing.
        /// </summary>
        public void Draw(Graphics g, float x, float y, bool printing, int zoomX, int zoomY, Pen penTitleHorizontal = null, Pen penTitleVertical = null)
        {
            if (Width <= 0)
            {
                return;
            }
            DrawHeader(g, new RectangleF(x, y, Width * zoomX / 100f, Height * zoomY / 100f), zoomY / 100f, penTitleHorizontal, penTitleVertical);
        }

        private void DrawHeader(Graphics g, RectangleF bounds, float zoom, Pen penTitleHorizontal, Pen penTitleVertical)
        {
            using (var back = new SolidBrush(Selected ? TCell.SelectedHeaderColor : TCell.HeaderColor))
            {
                g.FillRectangle(back, bounds);
            }
            using (var format = TCell.CreateFormat(Column.AlignTitle, Column.HeaderWrapping))
            using (var font = zoom == 1f ? null : new Font(HeaderFont.FontFamily, HeaderFont.Size * zoom))
            {
                g.DrawString(Title, font ?? HeaderFont, Brushes.Black, RectangleF.Inflate(bounds, -2, 0), format);
            }
            g.DrawLine(penTitleVertical ?? Pens.DarkGray, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            g.DrawLine(penTitleHorizontal ?? Pens.DarkGray, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
        }
    }
}
