using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Mpp;
using ValdeTra.support.Fill;
using Velvario.GalraLix.src.Controls.TasksPicker;
using Velvario.GalraLix.Sources.Controls.ComboBox;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// One cell of the grid: the field of its column (FieldType) for the item of its row (Tag).
    /// It shows the field's text, makes the editor for it and writes the edited text back to the
    /// item. The first column is the row's header and is never edited.
    /// </summary>
    public class TCell
    {
        internal static readonly Color HeaderColor = Color.FromArgb(240, 240, 240);
        internal static readonly Color SelectedHeaderColor = Color.FromArgb(205, 218, 238);
        internal static readonly Color SelectedColor = Color.FromArgb(222, 232, 246);
        internal static readonly Color HighlightColor = Color.FromArgb(255, 255, 200);
        internal static readonly Color SelectionBorderColor = Color.FromArgb(60, 90, 140);
        internal static readonly Font CellFont = new Font("Arial", 8f);
        private static readonly Font SummaryFont = new Font("Arial", 8f, FontStyle.Bold);

        /// <summary>
        /// The fonts of the views' text styles, made once each.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<(string, float, FontStyle), Font> StyleFonts = new System.Collections.Generic.Dictionary<(string, float, FontStyle), Font>();

        /// <summary>
        /// Pixels a name is moved right for each outline level.
        /// </summary>
        public const int IndentWidth = 12;

        public const int PlusMinusSize = 9;

        /// <summary>
        /// A graphics for measuring text outside painting.
        /// </summary>
        public static readonly Graphics GraphicsForMeasurement = Graphics.FromImage(new Bitmap(1, 1));

        private string text = string.Empty;
        private Control editControl;

        public class UpdateFieldEventArgs : EventArgs
        {
            /// <summary>
            /// Set when the edit made a new task or resource (typing into an empty row).
            /// </summary>
            public bool NewItemAdded { get; set; }
        }

        public TCell(TRow row, TColumn column)
        {
            PRow = row;
            PColumn = column;
            RefreshText();
        }

        public TRow PRow { get; }

        public TColumn PColumn { get; }

        /// <summary>
        /// The task, resource or assignment of the cell's row; null in an empty row.
        /// </summary>
        public object Tag => PRow.Tag;

        public int FieldType => PColumn.FieldType;

        public string Text => text;

        /// <summary>
        /// The text drawn: a task's name follows its outline number while the project shows
        /// outline numbers.
        /// </summary>
        public string ShownText => IsNameCell && Tag is Task task && !task.IsGroup && task.ParentFile.ProjectHeader.ShowOutlineNumber
            ? task.OutlineNumber + " " + text : text;

        /// <summary>
        /// The whole text, shown when the cell is too narrow for it.
        /// </summary>
        public string Tooltip => text;

        /// <summary>
        /// Set while another user of the session is on the cell: that user's name.
        /// </summary>
        public string TooltipInCollaborative { get; set; }

        public Color CollaborationColor { get; set; } = Color.Transparent;

        public bool ConcurentEditable { get; set; }

        public bool Selected { get; set; }

        public bool Focused { get; set; }

        public bool IsPlaceHolderShown { get; set; }

        /// <summary>
        /// The row's header cell (first column), which stays in place when the grid scrolls.
        /// </summary>
        public bool Fixed => PColumn.ColumnIndex == 0;

        public int Height => PRow.Height;

        public int Width => PColumn.Width;

        /// <summary>
        /// Where the cell was last drawn on the screen.
        /// </summary>
        public int LocationX { get; private set; }

        public int LocationY { get; private set; }

        internal bool BorderLeft { get; set; }

        internal bool BorderTop { get; set; }

        internal bool BorderRight { get; set; }

        internal bool BorderBottom { get; set; }

        private GridControl ParentGrid => PColumn.ParentGrid;

        /// <summary>
        /// Whether the cell shows the item's name (the column that is indented and collapsed).
        /// </summary>
        public bool IsNameCell => FieldType == (PColumn.ColumnType == ClassType.Resource ? 1 : 14);

        /// <summary>
        /// A summary task's name carries the box that expands and collapses its outline.
        /// </summary>
        public bool HasPlusMinus => IsNameCell && Tag is Task task && task.IsSummary;

        /// <summary>
        /// Reads the text again from the item.
        /// </summary>
        public void RefreshText()
        {
            string value = null;
            int datePattern = ParentGrid.DatePattern;
            if (Tag is Task task)
            {
                value = task.GetTaskFieldText(FieldType, datePattern, task.ParentFile.Lang);
            }
            else if (Tag is Resource resource)
            {
                value = resource.GetResourceFieldText(FieldType, datePattern, resource.ParentFile.Lang);
            }
            else if (Tag is ResourceAssignment assignment)
            {
                // An assignment row names the other side (the resource under a task, the task
                // under a resource) and shows the assignment's own work.
                bool underTask = PColumn.ColumnType == ClassType.Task;
                value = IsNameCell ? assignment.GetAssignmentFieldText(underTask ? 1 : 14, assignment, underTask ? ClassType.Resource : ClassType.Task, datePattern, assignment.ParentFile.Lang)
                    : FieldType == (underTask ? 0 : 13) ? assignment.Work.ToString() : null;
            }
            text = value ?? string.Empty;
        }

        /// <summary>
        /// True when the text is wider than the cell, so only a tooltip shows all of it.
        /// </summary>
        public bool ShowTooltip()
        {
            if (text.Length == 0 || PColumn.Column.ContentWrapping)
            {
                return false;
            }
            return GraphicsForMeasurement.MeasureString(text, CellFont).Width > Width - TextLeft(1f) - 2;
        }

        /// <summary>
        /// The width the cell needs to show its text on one line.
        /// </summary>
        internal float MeasureWidth()
        {
            Font font = Tag is Task task && task.IsSummary ? SummaryFont : CellFont;
            return GraphicsForMeasurement.MeasureString(ShownText, font).Width + TextLeft(1f) + 4;
        }

        /// <summary>
        /// The lines of text the cell needs at its column's width.
        /// </summary>
        public int MeasureLines()
        {
            float width = Math.Max(1, Width - TextLeft(1f) - 4);
            float height = GraphicsForMeasurement.MeasureString(text.Length == 0 ? " " : text, CellFont, (int)width).Height;
            return (int)Math.Ceiling(height / PRow.LineHeight);
        }

        /// <summary>
        /// Makes the row tall enough for the font of the cell's text.
        /// </summary>
        public void EnlargeTheRowToFitLargeFonts(bool raiseEvent)
        {
            Font font = Tag is Task task && task.IsSummary ? SummaryFont : CellFont;
            int needed = (int)Math.Ceiling(font.GetHeight(GraphicsForMeasurement) / PRow.LineHeight);
            if (needed > PRow.Rows)
            {
                PRow.Rows = needed;
                if (raiseEvent)
                {
                    ParentGrid.RaiseNumberOfRowsForRowChanged(PRow.RowIndex, PRow.Rows, true);
                }
            }
        }

        #region Editing

        /// <summary>
        /// Makes the editor for the field, sized to the cell and holding its text: a date picker
        /// for dates, up and down boxes for durations and % complete, the pickers for
        /// predecessors, successors and resource names, a text box for the rest. None for the
        /// header cell and group rows.
        /// </summary>
        public Control GetEditControl()
        {
            if (Fixed || (Tag is Task task && task.IsGroup) || (Tag is Resource resource && resource.IsGroup))
            {
                return null;
            }
            Control control = PColumn.ColumnType == ClassType.Task ? CreateTaskEditControl(Tag as Task) : null;
            if (control == null)
            {
                var textBox = new WpfTextBox { Font = CellFont };
                control = textBox;
            }
            control.Size = new Size(Math.Max(1, Width - 1), Math.Max(1, Height - 1));
            control.Text = text;
            editControl = control;
            return control;
        }

        private Control CreateTaskEditControl(Task task)
        {
            MPPFile file = ParentGrid.mFile;
            switch (FieldType)
            {
                case 29:
                    return new HDurationUpAndDown(file, Global.ProductName);
                case 32:
                    return new HCompleteUpAndDown(file.Lang, Global.ProductName);
                case 47:
                    return task == null ? null : new TasksPickerEditControl(PickerType.Predecessors, task);
                case 48:
                    return task == null ? null : new TasksPickerEditControl(PickerType.Successors, task);
                case 49:
                    return task == null ? null : new ComboBoxWithCheckBox(task, file.AllResources);
            }
            Type type = FieldType == 35 || FieldType == 36 ? typeof(MPPDate) : MPPFields.GetType(FieldType, ClassType.Task);
            if (type == typeof(MPPDate))
            {
                return new HDatePicker
                {
                    MppFile = file,
                    IsForFinishDate = FieldType == 36,
                    IsManual = task?.TaskMode != null && task.TaskMode.TaskMode == MPPTaskModeEnum.MANUAL,
                };
            }
            if (type == typeof(MPPDuration))
            {
                return new HDurationUpAndDown(file, Global.ProductName);
            }
            return null;
        }

        /// <summary>
        /// Writes the editor's text to the field when it changed.
        /// </summary>
        public void UpdateField(Control editControl, UpdateFieldEventArgs args)
        {
            string newText = editControl.Text ?? string.Empty;
            if (editControl is HDatePicker && Tag is Task task && newText != text)
            {
                newText = AnswerDateAlert(task, newText);
                if (newText == null)
                {
                    return;
                }
            }
            WriteText(newText, Tag, args);
        }

        /// <summary>
        /// A start before the project's, or a start or finish on a nonworking day, asks the user
        /// (Alert): the text to write, the date moved to the project start or the next working
        /// day (MOVE), as typed (KEEP, or ADJUST once the dialog changed the working days), or
        /// null to keep the old date (CANCEL).
        /// </summary>
        private string AnswerDateAlert(Task task, string newText)
        {
            MPPFile file = ParentGrid.mFile;
            if (!DateTime.TryParse(newText, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date))
            {
                return newText;
            }
            MPXCalendar calendar = file.GetProjectCalendar();
            MPPFile.AlertType type;
            if (FieldType == 35 && date.Date < file.ProjectHeader.StartDate.Date)
            {
                type = MPPFile.AlertType.BEFOREPROJECTSTART;
            }
            else if (!calendar.isWorkingDate(date.Date))
            {
                type = FieldType == 35 ? MPPFile.AlertType.WEEKEND : MPPFile.AlertType.HOLIDAY;
            }
            else
            {
                return newText;
            }
            MPPFile.AlertResult result;
            using (var alert = new Velvario.GalraLix.Forms.Alert(type))
            {
                alert.ShowDialog();
                result = alert.result;
            }
            switch (result)
            {
                case MPPFile.AlertResult.CANCEL:
                    return null;
                case MPPFile.AlertResult.MOVE:
                    date = type == MPPFile.AlertType.BEFOREPROJECTSTART ? file.ProjectHeader.StartDate : calendar.getNextWorkingDate(date);
                    return date.ToString(CultureInfo.CurrentCulture);
                default:
                    return newText;
            }
        }

        /// <summary>
        /// Writes a text to the field of item (the row's item, or the one made for an empty row
        /// before) and returns the item. In an empty row a new task or resource is made first,
        /// at that row's place, unless the text is empty. A text the field does not take is
        /// reported and the field keeps its value.
        /// </summary>
        internal object WriteText(string newText, object item, UpdateFieldEventArgs args)
        {
            if (item == Tag && newText == text)
            {
                return item;
            }
            GridControl grid = ParentGrid;
            try
            {
                string oldText = FillManager.Text(item, FieldType, grid.mView);
                if (item == null)
                {
                    if (newText.Length == 0 || grid.mView == null)
                    {
                        return null;
                    }
                    int index = grid.GetIndex(PRow);
                    item = PColumn.ColumnType == ClassType.Resource ? (object)grid.mView.InsertResource(index) : grid.mView.InsertTask(index);
                    args.NewItemAdded = true;
                }
                if (item is Task task)
                {
                    task.SetField(FieldType, newText);
                }
                else if (item is Resource resource)
                {
                    resource.SetField(FieldType, newText);
                }
                // A new item's insert is its undo step.
                var change = new FillManager.FieldChange { Item = item, Field = FieldType, Old = oldText, New = newText };
                grid.mFile.undoManager.RegisterAction(new FillManager.FillAction(grid.mFile, new List<FillManager.FieldChange> { change }), !args.NewItemAdded);
                Global.app.changesWereMade = true;
                RefreshText();
            }
            catch (Exception exception) when (exception is FormatException || exception is ArgumentException || exception is OverflowException)
            {
                HMessageBox.Show(exception.Message, Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return item;
        }

        /// <summary>
        /// Forgets the editor; the grid takes it off the screen.
        /// </summary>
        public void RemoveEditControl()
        {
            editControl = null;
        }

        #endregion

        #region Drawing

        public void CleanIndividualBorders()
        {
            BorderLeft = BorderTop = BorderRight = BorderBottom = false;
        }

        /// <summary>
        /// Draws the cell on the screen at (x, y) with the default grid lines (the header cell).
        /// </summary>
        public void Draw(Graphics g, int x, int y)
        {
            Draw(g, x, y, null, null, true, true);
        }

        /// <summary>
        /// Draws the cell on the screen at (x, y). The header cell takes the title pens, the
        /// others the column and row pens; the page break pen underlines the row.
        /// </summary>
        public void Draw(Graphics g, int x, int y, Pen penCols, Pen penRows, bool useIdentation, bool usePlusMinus, Pen penTitleHorizontal = null, Pen penTitleVertical = null, Pen penPageBreak = null)
        {
            LocationX = x;
            LocationY = y;
            DrawCell(g, new RectangleF(x, y, Width, Height), 1f, true, penCols, penRows, useIdentation, usePlusMinus, penTitleHorizontal, penTitleVertical, penPageBreak);
        }

        /// <summary>
        /// Draws the cell at (x, y) scaled by the zoom percentages, for printing: no selection,
        /// focus or highlight.
        /// </summary>
        public void Draw(Graphics g, float x, float y, bool printing, int zoomX, int zoomY, Pen penCols = null, Pen penRows = null, bool useIdentation = true, bool usePlusMinus = true, Pen penTitleHorizontal = null, Pen penTitleVertical = null)
        {
            var bounds = new RectangleF(x, y, Width * zoomX / 100f, Height * zoomY / 100f);
            DrawCell(g, bounds, zoomY / 100f, !printing, penCols, penRows, useIdentation, usePlusMinus, penTitleHorizontal, penTitleVertical, null);
        }

        /// <summary>
        /// The box that expands or collapses a summary task, for a cell drawn at (x, y).
        /// </summary>
        public Rectangle GetPlusMinusBounds(int x, int y)
        {
            int left = x + 2 + (int)Indent(1f, true);
            int top = y + (Math.Min(Height, PRow.LineHeight) - PlusMinusSize) / 2;
            return new Rectangle(left, top, PlusMinusSize, PlusMinusSize);
        }

        private float Indent(float zoom, bool useIdentation)
        {
            return useIdentation && IsNameCell && PRow.Level > 1 ? (PRow.Level - 1) * IndentWidth * zoom : 0;
        }

        /// <summary>
        /// Where the text starts from the cell's left side: after the indent and the expand box
        /// in the name column.
        /// </summary>
        private float TextLeft(float zoom, bool useIdentation = true)
        {
            return IsNameCell && Tag is Task ? Indent(zoom, useIdentation) + (PlusMinusSize + 4) * zoom : 0;
        }

        private void DrawCell(Graphics g, RectangleF bounds, float zoom, bool onScreen, Pen penCols, Pen penRows, bool useIdentation, bool usePlusMinus, Pen penTitleHorizontal, Pen penTitleVertical, Pen penPageBreak)
        {
            if (bounds.Width <= 0)
            {
                return;
            }
            Color back = Color.White;
            if (Fixed)
            {
                back = onScreen && PRow._Selected ? SelectedHeaderColor : HeaderColor;
            }
            else if (onScreen && Selected && !Focused)
            {
                back = SelectedColor;
            }
            else if (onScreen && PRow.Tag != null && ParentGrid.TRows != null && PRow.RowIndex == ParentGrid.TRows.Highlight)
            {
                back = HighlightColor;
            }
            using (var brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, bounds);
            }
            if (onScreen && (ConcurentEditable || PRow.ConcurentEditable) && CollaborationColor.A > 0)
            {
                using (var brush = new SolidBrush(Color.FromArgb(40, CollaborationColor)))
                {
                    g.FillRectangle(brush, bounds);
                }
            }

            Task task = Tag as Task;
            float textLeft = TextLeft(zoom, useIdentation);
            if (HasPlusMinus && usePlusMinus)
            {
                float size = PlusMinusSize * zoom;
                float left = bounds.X + 2 * zoom + Indent(zoom, useIdentation);
                float top = bounds.Y + (Math.Min(bounds.Height, PRow.LineHeight * zoom) - size) / 2;
                g.DrawRectangle(Pens.Gray, left, top, size, size);
                g.DrawLine(Pens.Black, left + 2 * zoom, top + size / 2, left + size - 2 * zoom, top + size / 2);
                if (task.Collapsed)
                {
                    g.DrawLine(Pens.Black, left + size / 2, top + 2 * zoom, left + size / 2, top + size - 2 * zoom);
                }
            }
            if (editControl == null && text.Length > 0)
            {
                Font baseFont = StyleFont(task != null && task.IsSummary);
                int align = Fixed ? 2 : PColumn.Column.AlignData;
                using (var format = CreateFormat(align, PColumn.Column.ContentWrapping))
                using (var font = zoom == 1f ? null : new Font(baseFont.FontFamily, baseFont.Size * zoom, baseFont.Style))
                using (var brush = new SolidBrush(StyleColor()))
                {
                    var textBounds = new RectangleF(bounds.X + textLeft + 2 * zoom, bounds.Y, Math.Max(0, bounds.Width - textLeft - 4 * zoom), bounds.Height);
                    g.DrawString(ShownText, font ?? baseFont, brush, textBounds, format);
                }
            }

            g.DrawLine((Fixed ? penTitleVertical : penCols) ?? Pens.LightGray, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            g.DrawLine((Fixed ? penTitleHorizontal : penRows) ?? Pens.LightGray, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            if (penPageBreak != null)
            {
                g.DrawLine(penPageBreak, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            }
            if (!onScreen)
            {
                return;
            }
            if (Selected && !Fixed)
            {
                using (var pen = new Pen(SelectionBorderColor, 2))
                {
                    if (BorderLeft) g.DrawLine(pen, bounds.Left + 1, bounds.Top, bounds.Left + 1, bounds.Bottom);
                    if (BorderRight) g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
                    if (BorderTop) g.DrawLine(pen, bounds.Left, bounds.Top + 1, bounds.Right, bounds.Top + 1);
                    if (BorderBottom) g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                }
            }
            if (CollaborationColor.A > 0)
            {
                using (var pen = new Pen(CollaborationColor, 2))
                {
                    g.DrawRectangle(pen, bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
                }
            }
            if (Focused && !Fixed)
            {
                using (var pen = new Pen(Color.Black, 2))
                {
                    g.DrawRectangle(pen, bounds.X + 1, bounds.Y + 1, bounds.Width - 3, bounds.Height - 3);
                }
            }
        }

        /// <summary>
        /// The font of the view's style of all text (its first text style), bold for a summary
        /// task.
        /// </summary>
        private Font StyleFont(bool summary)
        {
            TextStyle style = ViewStyle;
            if (style == null)
            {
                return summary ? SummaryFont : CellFont;
            }
            FontStyle fontStyle = (style.Bold || summary ? FontStyle.Bold : FontStyle.Regular) | (style.Italic ? FontStyle.Italic : FontStyle.Regular)
                | (style.Underline ? FontStyle.Underline : FontStyle.Regular) | (style.Strike ? FontStyle.Strikeout : FontStyle.Regular);
            var key = (style.FontName, style.FontSize, fontStyle);
            if (!StyleFonts.TryGetValue(key, out Font font))
            {
                StyleFonts[key] = font = new Font(style.FontName, style.FontSize, fontStyle);
            }
            return font;
        }

        /// <summary>
        /// The colour of the view's style of all text (0xBBGGRR, as the Text Styles dialog keeps it).
        /// </summary>
        private Color StyleColor()
        {
            TextStyle style = ViewStyle;
            return style == null ? Color.Black : EltaVo.DrawShape.ScreenGantt.GetColor(style.color, true);
        }

        /// <summary>
        /// The view's style of all text (its first text style); null when it has none.
        /// </summary>
        private TextStyle ViewStyle => ParentGrid.mView != null && ParentGrid.mView.TextStyles.Length > 0 ? ParentGrid.mView.TextStyles[0] : null;

        /// <summary>
        /// The layout of a text: align 1 left, 2 centre, 3 right (the table's codes); wrapped
        /// from the top, or on one line in the middle and cut with an ellipsis.
        /// </summary>
        internal static StringFormat CreateFormat(int align, bool wrap)
        {
            var format = new StringFormat();
            format.Alignment = align == 2 ? StringAlignment.Center : align == 3 ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = wrap ? StringAlignment.Near : StringAlignment.Center;
            if (!wrap)
            {
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
            }
            return format;
        }

        #endregion
    }
}
