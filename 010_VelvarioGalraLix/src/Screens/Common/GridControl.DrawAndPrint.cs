/*
 * Paints the grid, fills cell values from selected cells, prints the grid page by page, resizes
 * columns by mouse drag and recounts row lines. Draw clears the surface and draws the fixed names
 * column, then the scrolled columns and rows inside the clip. Last, it places the small fill
 * handle and records its bounds in _fillRectangle, which IsMouseOnFillControl tests. Printing goes
 * through PrintStart, then Print once per page, sharing the PrintData state that carries the next
 * row, the column band and page counts between pages and copies. Column resizing needs
 * CStartResize, then CResize for each mouse move, then CEndResize, all sharing the pos, start, end
 * and column fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CollaborationService.Shared.Models;
using Velvario.Graph.Mpp;
using Velvario.GalraLix.Screens.Gantt_Chart;
using ValdeTra;
using ValdeTra.Enums;
using ValdeTra.Mpp;
using ValdeTra.support;
using Velvario.Print;
using Velvario.Reports;
using Image = System.Drawing.Image;
using Velvario.GalraLix.Screens.Collaborative_Gantt_Chart;
using ValdeTra.support.CopyPasteCutDelete;
using ValdeTra.support.CopyPasteCutDelete.Validation;
using ValdeTra.support.Fill;

namespace Velvario.GalraLix.Screens.Common
{
    public partial class GridControl : UserControl, IDisposable
    {
        /// <summary>
        /// Paints the part of the grid that meets Clip. Column 0 sits outside horizontal scrolling
        /// and is drawn at x 0; scrolled columns start at index hScrollBar.Value + 1, placed right
        /// after column 0's width. Rows are drawn from vScrollBar_Value downward until the running
        /// y passes the bottom of the clip. When it ends, start is one past the last row index
        /// visited and finish is the last column counted, and the fill handle check at the end uses
        /// both.
        /// </summary>
        private void Draw(Graphics g, Rectangle Clip)
        {
            g.Clear(Color.White);
            _fillRectangle = RectangleF.Empty; //invalid any fill rectangle. Will be drawn again for proper selection.

            // With no columns or an empty template row there is nothing to lay out, so only the
            // white background remains.
            if (TColumns.Count < 1 || TRowEmpty.Cells.Count < 1) return;

            var IndexOfClip = IndexOfNameColumn;

            int x;
            int width = 0;
            int count2 = 0;
            // CHeight is the running y position; rows begin below the header band.
            int CHeight = TColumns.Height;
            int left = TColumns[0].Width;

            // For a Resource Usage grid hosted in a panel named "panelGrid", the horizontal scroll
            // bar is removed and every unscheduled assignment of every resource in mFile has its
            // draw start, finish, offset and height set to zero before any rows are drawn.
            if (mView != null && mView.ScreenType == ValdeTra.Mpp.ScreenTypes.ResourceUsage &&
                this.Parent.Name == "panelGrid")
            {
                this.Controls.Remove(hScrollBar);
                foreach (ValdeTra.Mpp.Resource res in mFile.AllResources)
                    foreach (ResourceAssignment ra in res.ResourceAssignments)
                    {
                        if (ra.IsUnscheduled)
                        {
                            ra.DrawStart = 0;
                            ra.DrawFinish = 0;
                            ra.DrawOffset = new MPPPoint(0, 0);
                            ra.DrawHeight = 0;
                        }
                    }
            }

            // In the "panelGridUnassigned" host no header band is drawn, and rows start at a fixed
            // y of 23 instead of the header height.
            if (mView != null && mView.ScreenType == ValdeTra.Mpp.ScreenTypes.ResourceUsage &&
                this.Parent.Name == "panelGridUnassigned")
            {
                CHeight = 23;
                this.Controls.Remove(hScrollBar);
            }
            else
            {
                // Draw names column (cells[0]) since it is outside scroll...
                if ((left + width) >= Clip.X)
                    TColumns[0].Draw(g, 0);

                // This first pass only hides right buttons. It hides them on columns at or left of
                // the scroll position (index <= hScrollBar.Value) and on columns whose running
                // right edge, summed without regard to scrolling, passes the right side of the
                // clip.
                for (x = 0; x < TColumns.Count; x++)
                {
                    width = TColumns[x].Width;
                    if (x < hScrollBar.Value + 1)
                    {
                        if (TColumns[x].RightButton != null && TColumns[x].RightButton.ButtonVisible)
                            TColumns[x].RightButton.ButtonVisible = false;
                    }

                    left += width;
                    if (left > (Clip.X + Clip.Width))
                    {
                        if (TColumns[x].RightButton != null && TColumns[x].RightButton.ButtonVisible)
                            TColumns[x].RightButton.ButtonVisible = false;
                    }
                }

                // Second pass draws the headers. left restarts at the right edge of the names
                // column, so with column 0 at 150 wide and hScrollBar.Value 2, column 3 is drawn
                // at x 150. A column whose right edge ends before Clip.X is not drawn, but its
                // width still advances left.
                width = 0;
                left = TColumns[0].Width;
                for (x = hScrollBar.Value + 1; x < TColumns.Count; x++)
                {						
                    width = TColumns[x].Width;

                    if ((left + width) >= Clip.X)
                    {
                        TColumns[x].Draw(g, left);
                    }

                    left += width;
                }
            }

            // Draw the rows
            var start = this.vScrollBar_Value;
            var finish = hScrollBar.Value;
            // Must run before the row loop reads row.Height, so any Rows counts it sets are
            // already in place; it does work only while initialResize is set.
            this.InitialResize();  // To Resize Styles Rows can occupy more than one row.

            // A negative scroll value is clamped to the first row.
            if (start < 0) start = 0;
            TRow row;
            // Indices below TRows.Count map to data rows, and the next TRowsEmpty.Count indices
            // map into TRowsEmpty. Past both, the single TRowEmpty row is used. With 10 data rows
            // and 5 empty rows, index 12 gives TRowsEmpty[2] and index 20 gives TRowEmpty.
            row = (start < this.TRows.Count ? TRows[start] : TRowEmpty);

            if (row == TRowEmpty)
            {
                if (start < (this.TRows.Count + TRowsEmpty.Count))
                {
                    row = TRowsEmpty[start - TRows.Count];
                }
            }

            var height = row.Height;
            // Each pass takes one row index. Rows that are not Visible use up an index but add no
            // height, so the loop ends only once visible rows fill past the bottom of the clip.
            while (CHeight < (Clip.Y + Clip.Height))
            {
                row = (start < TRows.Count ? TRows[start] : TRowEmpty);

                if (row == TRowEmpty)
                {                    
                    if (start < (this.TRows.Count + TRowsEmpty.Count))
                    {
                        row = TRowsEmpty[start - TRows.Count];
                    }
                }

                if (row.Visible)
                {
                    height = row.Height;
                    // A row lying wholly above Clip.Y is not drawn, but its height still moves
                    // CHeight further down.
                    if ((CHeight + height) > Clip.Y)
                    {
                        width = 0;
                        left = TColumns[0].Width;
                        // The names cell is drawn at x 0 in every view except Resource Usage.
                        if ((mView == null) || (mView.ScreenType != ValdeTra.Mpp.ScreenTypes.ResourceUsage))
                        {
                            if ((left + width) >= Clip.X)						
                                row.Cells[0].Draw(g, 0, CHeight);
                        }
                        
                        // finish is reset for each drawn row to the scroll position (clamped at 0)
                        // and goes up once per column that ends inside the clip. With scroll 2,
                        // where columns 3 and 4 fit and column 5 crosses the right edge, column 5
                        // is drawn but finish stays 4.
                        finish = hScrollBar.Value;
                        if (finish <= 0) finish = 0;
                        for (x = hScrollBar.Value + 1; x < TColumns.Count; x++)
                        {
                            width = TColumns[x].Width;

                            // For sheet gridlines.
                            Pen penRows = new Pen(Color.LightGray);
                            Pen penCols = new Pen(Color.LightGray);
                            Pen penPageBreak = null;
                            Pen penTitleHorizontal = null;
                            Pen penTitleVertical = null;
                            if (mView != null && mView.ScreenType == ValdeTra.Mpp.ScreenTypes.Gantt)
                            {
                                // With a nonzero row interval, each row whose 1-based number is a
                                // multiple of it gets the S color and type. With interval 3, row
                                // indices 2, 5 and 8 qualify. A zero interval skips the modulo,
                                // and every row gets the normal pen.
                                if (mView.GGridlines.SheetRows.SInterval != 0)
                                {
                                    if (((start + 1) % mView.GGridlines.SheetRows.SInterval) == 0)
                                        penRows = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetRows.SColor, mView.GGridlines.SheetRows.SType, mView.GGridlines.ColorRGB);
                                    else
                                        penRows = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetRows.Color, mView.GGridlines.SheetRows.Type, mView.GGridlines.ColorRGB);
                                }
                                else
                                    penRows = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetRows.Color, mView.GGridlines.SheetRows.Type, mView.GGridlines.ColorRGB);

                                // The page-break pen is set only for task rows whose task has
                                // HasPageBreak; otherwise it stays null.
                                if (row.Tag != null && row.Tag is ValdeTra.Mpp.Task && ((ValdeTra.Mpp.Task)row.Tag).HasPageBreak)
                                    penPageBreak = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.PageBreaks.Color, mView.GGridlines.PageBreaks.Type, mView.GGridlines.ColorRGB);
                                penTitleHorizontal = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.TitleHorizontal.Color, mView.GGridlines.TitleHorizontal.Type, mView.GGridlines.ColorRGB);
                                penTitleVertical = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.TitleVertical.Color, mView.GGridlines.TitleVertical.Type, mView.GGridlines.ColorRGB);

                                // The column interval is tested against the absolute column index
                                // x, which counts the names column and scrolled-out columns. With
                                // interval 2, columns 2, 4 and 6 get the S pen wherever the scroll
                                // stands.
                                if (mView.GGridlines.SheetColumns.SInterval != 0)
                                {
                                    if ((x % mView.GGridlines.SheetColumns.SInterval) == 0)
                                        penCols = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetColumns.SColor, mView.GGridlines.SheetColumns.SType, mView.GGridlines.ColorRGB);
                                    else
                                        penCols = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetColumns.Color, mView.GGridlines.SheetColumns.Type, mView.GGridlines.ColorRGB);
                                }
                                else
                                    penCols = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetColumns.Color, mView.GGridlines.SheetColumns.Type, mView.GGridlines.ColorRGB);
                            }

                            // In the "panelGridUnassigned" host only the cell in column 2 is
                            // drawn, and only once per Draw call, because count2 is declared
                            // outside the row loop. Only the first row that reaches column 2 gets
                            // its cell painted.
                            if (mView != null && mView.ScreenType == ValdeTra.Mpp.ScreenTypes.ResourceUsage && this.Parent.Name == "panelGridUnassigned")
                            {
                                if ((left + width) >= Clip.X && x == 2 && count2 == 0)
                                {
                                    row.Cells[x].Draw(g, left, CHeight, penCols, penRows, useIdentation, usePlusMinus);
                                    count2++;
                                }
                            }
                            else
                            {
                                if ((left + width) >= Clip.X)
                                {
                                    //check, if it is empty row and cleanup borders if needed.
                                    if (start >= this.TRows.Count + this.TRowsEmpty.Count)
                                    {
                                        row.Cells[x].CleanIndividualBorders();
                                    }

                                    row.Cells[x].Draw(g, left, CHeight, penCols, penRows, useIdentation,
                                        usePlusMinus, penTitleHorizontal, penTitleVertical, penPageBreak);
                                }
                            }

                            left += width;

                            // The column that crosses the right edge of the clip has already been
                            // drawn, partly cut off; the loop stops before counting it in finish.
                            if (left > (Clip.X + Clip.Width)) break;

                            finish++;
                        }
                    }
                    // Only visible rows move the y position, including those drawn partly above
                    // the clip.
                    CHeight += height;
                }

                start++;
            }

            TCell selectedCell = SelectedCells.GetCellWithFillRectangle();
            if (selectedCell != null && (selectedCell.LocationX != 0 && selectedCell.LocationY != 0)) //Since cell is drawn at drawing of row, after that it is set. It will always be a zero at this point. Must check it before that.
            {
                // The handle is drawn only when the cell's row lies between vScrollBar_Value and
                // start, and its column lies after the scroll position and no further right than
                // finish. Returning early leaves _fillRectangle empty, so IsMouseOnFillControl
                // reports false.
                int rowIndex = selectedCell.PRow.RowIndex;
                int columnIndex = selectedCell.PColumn.ColumnIndex;

                if (!(rowIndex >= vScrollBar_Value && rowIndex <= start
                      && columnIndex > hScrollBar.Value && columnIndex <= finish))
                {
                    return;
                }

                int SELECTIONSQUARECELLSIZE = 6;

                PointF cellCornerPoint = new PointF(selectedCell.LocationX + selectedCell.Width - 1, selectedCell.LocationY + selectedCell.Height - 1);
                // A 6-pixel square centered on the cell's bottom-right pixel. A cell at (100, 40),
                // 80 by 20, has its corner at (179, 59), which gives a rectangle at (176, 56)
                // sized 6 by 6; the half size is the integer 3.
                _fillRectangle = new RectangleF(cellCornerPoint.X - (SELECTIONSQUARECELLSIZE / 2), cellCornerPoint.Y - (SELECTIONSQUARECELLSIZE / 2), SELECTIONSQUARECELLSIZE, SELECTIONSQUARECELLSIZE);

                Pen fillPenForTheSelectionSquareCell = new Pen(Color.White, 1);
                Brush fillBrushForTheSelectionSquareCell = new System.Drawing.SolidBrush(Global.app.StyleManager.MetroColorParameters.BaseColor);
                
                // During a fill drag the handle is not painted, but _fillRectangle is still set,
                // so hit testing keeps working.
                if (!_inFillAction)
                {
                	g.DrawRectangles(fillPenForTheSelectionSquareCell, new[] {_fillRectangle});
                	// The fill is offset by one pixel and is one pixel smaller, so the white
                	// outline drawn first stays visible on the top and left sides.
                	g.FillRectangle(fillBrushForTheSelectionSquareCell, _fillRectangle.X + 1, _fillRectangle.Y + 1, SELECTIONSQUARECELLSIZE - 1, SELECTIONSQUARECELLSIZE - 1);	
                }
            }
        }

        /// <summary>
        /// Tests against the handle bounds from the most recent Draw; it is false whenever that
        /// Draw left _fillRectangle empty.
        /// </summary>
        private bool IsMouseOnFillControl(Point clickLocation)
        {
            return _fillRectangle.Contains(clickLocation);
        }

        /// <summary>
        /// Fill in task grid.
        /// </summary>
        public void FillInGrid(FillType type)
        {
            // With no selection there is neither a source nor a target.
            if (SelectedCells.IsEmpty) return;
            try{
                // Selections the validator rejects throw SelectionException; the error is shown
                // through TreatSelectionException and nothing is filled.
                ValidatorBitMatrix.ValidateAndReturnColumns(this.GetSelectedCellsFromGrid());
            }catch(SelectionException ex)
            {
                TreatSelectionException(ex, false);
                return;
            }


            HashSet<int> columns = new HashSet<int>();
            HashSet<object> entitiesToFillInto = new HashSet<object>();
            HashSet<object> entitiesToFillFrom = new HashSet<object>();
            // Smallest row index among the source cells; int.MaxValue means no source cell had a
            // row.
            int fillToRow = int.MaxValue;
            // The sources depend on direction. Down takes every tagged entity in FillSelection,
            // Left takes the top-left cell's entity and Right takes the bottom-right cell's
            // entity.
            if (type == FillType.Down)
            {
                foreach (TCell cell in SelectedCells.FillSelection)
                {
                    if (cell.Tag != null)
                    {
                        entitiesToFillFrom.Add(cell.Tag);
                        if (cell.PRow != null)
                        {
                            fillToRow = fillToRow < cell.PRow.RowIndex ? fillToRow : cell.PRow.RowIndex;
                        }
                    }
                }
            }
            else if (type == FillType.Left)
            {
                if(SelectedCells.TopLeftCell?.Tag != null)
                    entitiesToFillFrom.Add(SelectedCells.TopLeftCell.Tag);
            }
            else if (type == FillType.Right)
            {
                if(SelectedCells.BottomRightCell?.Tag != null)
                    entitiesToFillFrom.Add(SelectedCells.BottomRightCell.Tag);
            }

            // In collaborative mode nothing changes locally. The source unique IDs, target row
            // indices, column field types and direction go to CollaborationManager. Sources are
            // cast to ValdeTra.Mpp.Task. A target row index repeats once per selected cell in that
            // row, and rows without a tag count as targets.
            if (IsCollaborative)
            {
                foreach (var cell in SelectedCells)
                {
                    if (cell.PColumn != null) columns.Add(cell.PColumn.FieldType);
                }
                
                var fillViewModel = new FillViewModel()
                {
                    FillFromUniqueIds = entitiesToFillFrom.Select(t => ((ValdeTra.Mpp.Task)t).UniqueID).ToList(),
                    FillToItemsRowIndex = SelectedCells.Select(c => c.PRow).Where(r => r.Tag == null || !entitiesToFillFrom.Contains(r.Tag)).Select(r => r.RowIndex).ToList(),
                    SelectedFieldType = columns.ToList(),
                    Type = type
                };
                CollaborationManager.Instance.Fill(GetCollaborationViewModel(), fillViewModel);
            }
            else
            {
                // The same Guid is passed to every InsertTask call below and to FillForSelection.
                var assignmentGuid = Guid.NewGuid();

                
                
                // Maps a blank row to the entity created for it. A blank row with three selected
                // cells gets one new task from its first cell, and the other two cells reuse it.
                Dictionary<TRow, object> rowTaskDictionary = new Dictionary<TRow, object>();
                var fillToRowIncrement = int.MaxValue;
                foreach (TCell cell in SelectedCells)
                {
                    if (cell.PColumn != null) columns.Add(cell.PColumn.FieldType);
                    object task = cell.Tag;
                    int index = this.GetIndex(cell.PRow);
                    if (rowTaskDictionary.ContainsKey(cell.PRow))
                    {
                        task = rowTaskDictionary[cell.PRow];
                    }

                    // A blank row becomes a new task or resource, matching the view's ItemsType,
                    // only when no whole columns are selected; otherwise blank rows are left out
                    // of the fill.
                    if (task == null && !SelectedColumns.Any())
                    {
                        if (mView.ItemsType == ClassType.Task)
                        {
                            task = mView.InsertTask(index, assignmentGuid);
                        }
                        else if (mView.ItemsType == ClassType.Resource)
                        {
                            task = mView.InsertResource(index);
                        }
                        rowTaskDictionary[cell.PRow] = task;
                    }

                    // Sources never become targets, and the HashSet drops entities reached through
                    // several cells.
                    if (task != null && !entitiesToFillFrom.Contains(task)) entitiesToFillInto.Add(task);

                    if (cell.PRow != null)
                    {
                        // Smallest row index across the whole selection, sources included.
                        fillToRowIncrement = fillToRowIncrement < cell.PRow.RowIndex ? fillToRowIncrement : cell.PRow.RowIndex;
                    }
                }
                
                

                // Without a source, a target or a column there is nothing to do, and the selection
                // is not touched.
                if (entitiesToFillFrom.Count == 0 || entitiesToFillInto.Count == 0 || columns.Count == 0) return;
                // The selection is saved before the model changes and restored after RefreshScreen
                // redraws the view.
                SaveSelection(true);
                List<object> toFill = entitiesToFillInto.ToList();
                List<object> fillFrom = entitiesToFillFrom.ToList();
                // When filling down and the source row lies below the top of the selection, both
                // lists are reversed. A source at row 8 with a selection over rows 5 to 8 gives 8
                // > 5, so the order is reversed. Both MaxValue checks make sure both indices were
                // found.
                if (type == FillType.Down && fillToRow > fillToRowIncrement && fillToRow != int.MaxValue && fillToRowIncrement != int.MaxValue)
                {
                    toFill.Reverse();
                    fillFrom.Reverse();
                }

                FillManager.FillForSelection(Global.app.activeView.View, fillFrom, toFill,columns.ToList(), type, assignmentGuid, !Global.app.InCollaboration);
                        
                Global.app.activeView.RefreshScreen(true, false);
                Global.app.changesWereMade = true;

                RestoreSelection(true);     
            }     
        }

        /// <summary>
        /// Draws the listed rows and columns at Zoom percent from offset. The header row is drawn
        /// above the first printed row only. Returns the size covered, measured from offset. At
        /// offset (10, 20) with a header of 30 and Zoom.Y 50, the first row is drawn at y 35.
        /// </summary>
        public SizeF Print(Graphics g, PointF offset, Point Zoom, ValdeTra.Support.Collections.ArrayList RowIndexes, ValdeTra.Support.Collections.ArrayList ColumnIndexes)
        {
            var NameIndex = IndexOfNameColumn;
            float columnHeight = TColumns.Height * Zoom.Y / 100.0f;
            float y = offset.Y + columnHeight;
            float printWidth = 0;
            // Gridline width is the vertical zoom fraction capped at 1, so lines thin out below
            // 100% and stay at 1 above it.
            var dCommon = Zoom.Y / 100f < 1 ? Zoom.Y / 100f : 1;

            foreach (int rowIndex in RowIndexes)
            {
                // Indices past TRows go into TRowsEmpty without falling back to TRowEmpty, so each
                // index must be below TRows.Count + TRowsEmpty.Count.
                var row = (rowIndex < TRows.Count ? TRows[rowIndex] : TRowsEmpty[rowIndex - TRows.Count]);
                float x = offset.X;
                foreach (int columnIndex in ColumnIndexes)
                {
                    TCell cell = row.Cells[columnIndex];
                    Pen penRows = new Pen(Color.LightGray, dCommon);
                    Pen penCols = new Pen(Color.LightGray, dCommon);
                    Pen penTitleHorizontal = new Pen(Color.LightGray, dCommon);
                    Pen penTitleVertical = new Pen(Color.LightGray, dCommon);

                    if (mView != null && mView.ScreenType == ValdeTra.Mpp.ScreenTypes.Gantt)
                    {
                        if (mView.GGridlines.SheetRows.SInterval != 0)
                        {
                            // Same interval rules as Draw, tested on the printed rowIndex and
                            // columnIndex; no page-break pen is used when printing.
                            if (((rowIndex + 1) % mView.GGridlines.SheetRows.SInterval) == 0)
                                penRows = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetRows.SColor, mView.GGridlines.SheetRows.SType, mView.GGridlines.ColorRGB);
                            else
                                penRows = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetRows.Color, mView.GGridlines.SheetRows.Type, mView.GGridlines.ColorRGB);
                        }
                        else
                            penRows = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetRows.Color, mView.GGridlines.SheetRows.Type, mView.GGridlines.ColorRGB);

                        if (mView.GGridlines.SheetColumns.SInterval != 0)
                        {
                            if ((columnIndex % mView.GGridlines.SheetColumns.SInterval) == 0)
                                penCols = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetColumns.SColor, mView.GGridlines.SheetColumns.SType, mView.GGridlines.ColorRGB);
                            else
                                penCols = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetColumns.Color, mView.GGridlines.SheetColumns.Type, mView.GGridlines.ColorRGB);
                        }
                        else
                            penCols = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.SheetColumns.Color, mView.GGridlines.SheetColumns.Type, mView.GGridlines.ColorRGB);

                        penTitleHorizontal = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.TitleHorizontal.Color, mView.GGridlines.TitleHorizontal.Type, mView.GGridlines.ColorRGB);
                        penTitleVertical = EltaVo.DrawShape.ScreenGantt.GetPen(mView.GGridlines.TitleVertical.Color, mView.GGridlines.TitleVertical.Type, mView.GGridlines.ColorRGB);
                    }

                    // (Print scaled to 1% will be too thin to see). 
                    penRows.Width = dCommon;
                    penCols.Width = dCommon;
                    penTitleHorizontal.Width = dCommon;
                    penTitleVertical.Width = dCommon;

                    cell.Draw(g, x, y, true, Zoom.X, Zoom.Y, penCols, penRows, true, true, penTitleHorizontal, penTitleVertical);
                    // y still equals its starting value only on the first printed row, so each
                    // column header is drawn once, directly above it.
                    if (y == offset.Y + columnHeight)
                        cell.PColumn.Draw(g, x, y - columnHeight, true, Zoom.X, Zoom.Y, penTitleHorizontal, penTitleVertical);
                    // x advances by the scaled column width, and printWidth keeps the furthest
                    // right edge reached.
                    x += cell.PColumn.Width * Zoom.X / 100.0f;

                    if (printWidth < x) printWidth = x;
                }

                y += row.Height * Zoom.Y / 100.0f;
            }

            return new SizeF(printWidth - offset.X, y - offset.Y);
        }

        /// <summary>
        /// Creates fresh PrintData for the view and cancels the job when the grid has no columns or
        /// no rows. PrintStart is called again for each extra copy, which resets the row position
        /// to the top.
        /// </summary>
        public virtual void PrintStart(object sender, PrintEventArgs e, ScreenControl gridview)
        {
            PrintData = new ScreenControl.AditionalPrintData(gridview);
            if (TColumns.Count == 0 || TRows.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            // The fixed footer height is also taken off the usable page height in Print's Fit
            // scaling.
            PrintData.FooterHeight = 30;
            // Printing starts at the first row; a hidden project summary row is passed over as not
            // Visible.
            PrintData.InformationRowStart = 0;
            // A column finish of -1 tells Print that the next page starts a fresh block of rows.
            PrintData.InformationRowFinish = -1;
            PrintData.InformationColumnFinish = -1;
        }

        /// <summary>
        /// Overridable end-of-job hook; it does nothing here.
        /// </summary>
        public virtual void PrintEnd(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// Prints one page per call. The rows start at InformationRowStart, and the column band is
        /// chosen by PrintData.PageColumn. When only some pages were asked for, the loop repeats
        /// while TotalPages is below FromPage, so earlier pages are laid out and cleared instead of
        /// being kept.
        /// </summary>
        public virtual void Print(object sender, PrintPageEventArgs e)
        {        
            do
            {
                e.Graphics.Clear(Color.White);
                PrintData.PrintDirection = PrintDirection.Horizontal;
                // A column finish of -1 marks a new block of rows: the direction becomes Vertical
                // and the marker goes to 0. Otherwise the page continues the same rows sideways,
                // as Horizontal.
                if (PrintData.InformationColumnFinish == -1)
                {
                    PrintData.PrintDirection = PrintDirection.Vertical;
                    PrintData.InformationColumnFinish = 0;
                }
                RectangleF HeaderBounds;
                // HeaderBounds is the table area left by StartNewPage. Clipping to it keeps cells
                // from drawing outside it, and the old clip is restored at the end.
                PrintData.StartNewPage(e, out HeaderBounds);

                var previousClip = e.Graphics.Clip;
                e.Graphics.SetClip(HeaderBounds);
                e.HasMorePages = false;
                // process records the stage reached so the error message can show where an
                // exception happened.
                int process = 1;

                try
                {
                    float WidthForTable = HeaderBounds.Width;
                    int j = PrintData.PageColumn;
                    process = 2;

                    #region PrintAll
                    TColumnsCollection TColumnsGrid = TColumns;

                    // Zoom is chosen only when TotalPages is 1, and later pages keep it. Fit
                    // starts at 100 and steps down by 2 while the page count exceeds FitTo. The
                    // lowest value it can reach is 24, because 26 still passes the > 25 test. The
                    // ZoomY search starts with the already reduced ZoomX, and the smaller of the
                    // two is stored back in AdjustTo.
                    if (PrintData.TotalPages == 1)
                    {
                        switch (PrintData.View.PageSettings.Scaling)
                        {
                            case ValdeTra.Enums.PrintEnums.ScalingType.Normal:
                                ZoomX = ZoomY = 100;
                                break;
                            case ValdeTra.Enums.PrintEnums.ScalingType.Adjust:
                                ZoomX = ZoomY = (int)PrintData.View.PageSettings.AdjustTo;
                                break;
                            case ValdeTra.Enums.PrintEnums.ScalingType.Fit:
                                // The usable height for Fit leaves out the legend, header and
                                // footer.
                                var pSize = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height - PrintData.LegendHeight - PrintData.HeaderHeight - PrintData.FooterHeight);

                                ZoomX = ZoomY = 100;
                                while (ZoomX > 25 && (this.PrintPagesOccupiedAtZoom(pSize.Size, ZoomX, ZoomY)).X > (PrintData.View.PageSettings.FitTo.Width)) ZoomX -= 2;
                                while (ZoomY > 25 && (this.PrintPagesOccupiedAtZoom(pSize.Size, ZoomX, ZoomY)).Y > (PrintData.View.PageSettings.FitTo.Height)) ZoomY -= 2;
                                PrintData.View.PageSettings.AdjustTo = Math.Min(ZoomX, ZoomY);
                                break;
                        }
                    }

                    process = 3;

                    int i;
                    int left;

                    // Determine the columns that can be printed in this page.
                    ValdeTra.Support.Collections.ArrayList printingColumns = new ValdeTra.Support.Collections.ArrayList();
                    bool hIncomplete = false;

                    // Finds the columns for band j. i counts bands from 1, and a band ends at the
                    // first column that would overflow WidthForTable. With a width of 500 and
                    // scaled widths 200, 200, 200 and 150, band 1 holds the first two columns and
                    // sets hIncomplete. Band 2 holds the last two and leaves hIncomplete false.
                    i = 1;
                    left = 0;
                    foreach (TColumn column in TColumnsGrid)
                    {
                        int CWidth = column.Width * ZoomX / 100;
                        if (i < j) // to advance to the j.
                        {
                            if (left + CWidth <= WidthForTable)
                                left += CWidth;
                            else
                            {
                                i++;
                                left = i < j ? CWidth : 0;
                            }
                        }

                        if (i == j)
                        {
                            if (left + CWidth <= WidthForTable)
                            {
                                left += CWidth;
                                printingColumns.Add(column);
                            }
                            else
                            {
                                hIncomplete = true;
                                break;
                            }
                        }
                    }

                    process = 4;
                    // Fill the columns...
                    left = 0;
                    // Each printed column walks the same rows from InformationRowStart. The row
                    // finish and visible-row values end up as those of the last column printed.
                    foreach (TColumn column in printingColumns)
                    {
                        int top = 0;

                        // Print column header. 
                        column.Draw(e.Graphics, HeaderBounds.Left + left, HeaderBounds.Top + top, true, ZoomX, ZoomY);
                        top += column.Height * ZoomY / 100;

                        int FirstRow = PrintData.InformationRowStart;
                        int LastRow = FirstRow;
                        int MinRow = -1;

                        
                        // Print cells in the column box.
                        for (i = FirstRow; i >= 0 && (i < column.Cells.Count) && (top < HeaderBounds.Height); i++)
                        {
                            TCell cell = (TCell)column.Cells[i];
                            
                            if (cell.PRow.Visible)
                            {
                                // A visible row that would not fit completely stops the column
                                // here; it becomes the first row of the next block.
                                if ((top + cell.PRow.Height * ZoomY / 100) > HeaderBounds.Height) break;
                                // The first visible row on the page sets the visible start index,
                                // once per column.
                                if (MinRow == -1)
                                {
                                    PrintData.InformationRowVisibleStart = GetRowVisibleIndex(i); // CALCULO LAS VISIBLES.
                                    MinRow = i;
                                }
                                cell.Draw(e.Graphics, HeaderBounds.Left + left, HeaderBounds.Top + top, true, ZoomX, ZoomY);
                                top += cell.PRow.Height * ZoomY / 100;
                                LastRow = i;
                            }
                        }

                        PrintData.InformationRowFinish = LastRow;
                        PrintData.InformationRowVisibleFinish = GetRowVisibleIndex(LastRow); // CALCULO LAS VISIBLES.

                        left += column.Width * ZoomX / 100;
                    }

                    // If columns remain to the right, more pages follow with the same rows.
                    // Otherwise the row start moves past the last printed row, the column marker
                    // resets, and another page is needed only if some later TRows row is Visible.
                    e.HasMorePages = true;
                    if (!hIncomplete)
                    {
                        PrintData.InformationColumnFinish = -1; //To continue with horizontal pages.
                        PrintData.InformationRowStart = PrintData.InformationRowFinish + 1;
                        e.HasMorePages = false;

                        for (int r1 = PrintData.InformationRowFinish + 1; r1 < TRows.Count; r1++)
                        {
                            if (TRows[r1].Visible)
                            {
                                e.HasMorePages = true;
                            }
                        }
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    Solo.ErrorDialog("SGanttChart", "Print", new Exception("Exception with tasks ( where in code: " + process + " ): " + ex.Message));
                }

                // When only some pages were asked for, printing stops once TotalPages reaches
                // ToPage.
                if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages && PrintData.TotalPages >= e.PageSettings.PrinterSettings.ToPage)
                    e.HasMorePages = false;

                e.Graphics.SetClip(previousClip, CombineMode.Replace);
            } while (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages && PrintData.TotalPages < e.PageSettings.PrinterSettings.FromPage);

            // After the last page the shared Copies count is decremented. While copies remain,
            // PrintStart is called again on the same view so the next copy starts from the top.
            if (!e.HasMorePages)
                if (--ScreenControl.AditionalPrintData.Copies > 0)
                {
                    e.HasMorePages = true;
                    this.PrintStart(sender, new PrintEventArgs(), PrintData.View);
                }
        }

        /// <summary>
        /// Runs once, until initialResize is cleared. Each row gets at least BarRows lines plus one
        /// per text line shown above or below a bar row. With BarRows 2, top text on row 0 and
        /// bottom text on row 1, that is 4. Only Gantt bar styles add lines, and only a task row
        /// can have its own row count.
        /// </summary>
        private void InitialResize()
        {
            // Runs only outside Resource Usage, with bar styles present and initialResize still
            // set. For each Gantt bar style, TextBottom and TextTop at its Style_Row are set to 1
            // when Bar_Bottom or Bar_Top differs from 65535. These flags are only ever set here,
            // never cleared.
            if (mView != null && mView.BarStyles != null && mView.ScreenType != ScreenTypes.ResourceUsage && initialResize)
            {
                // Verify text lines displayed
                foreach (BarStyleGanttChart format in mView.BarStyles.OfType<BarStyleGanttChart>())
                {
                    if (format.Bar_Bottom != 65535) mView.TextBottom[format.Style_Row] = 1;
                    if (format.Bar_Top != 65535) mView.TextTop[format.Style_Row] = 1;
                }

                int x;
                for (x = 0; x < TRows.Count; x++)
                {
                    TRow row = TRows[x];
                    int line_quantity = mView.BarRows;

                    // Calculate lines to show.
                    for (int l = 0; l < mView.BarRows; l++)
                        line_quantity += mView.TextTop[l] + mView.TextBottom[l];

                    ValdeTra.Mpp.Task tk = TRows[x].Tag as ValdeTra.Mpp.Task;
                    int TaskRows = 0;
                    // A task's own row count comes from its Styles entry keyed by this view's
                    // Name; any other row has 0.
                    if (tk != null && tk.Styles.Contains(mView.Name))
                        TaskRows = ((Format)tk.Styles[mView.Name]).Rows;

                    // Only resize if row isn't set to something different.
                    var maxRows = TaskRows == 0 ? Math.Max(line_quantity, mView.Table.RowHeight) : Math.Max(line_quantity, TaskRows);
                    // With no count of its own, a row gets the larger of line_quantity and
                    // Table.RowHeight. With line_quantity 4, a task set to 6 rows keeps 6 because
                    // the maximum equals TaskRows, while a task set to 3 is raised to 4.
                    if (maxRows != TaskRows)
                    {
                        row.Rows = maxRows;
                    }
                }

                // No more resizes can occur.
                initialResize = false;
            }
        }

        /// <summary>
        /// Starts a column drag at mouse x. If the column to the right of the one found is narrower
        /// than 2 pixels, that narrow column is taken instead. start is the column's left edge and
        /// end is the control width; pos of -1 means no guide line has been drawn yet.
        /// </summary>
        private void CStartResize(int x)
        {
            pos = -1;
            Resizing = true;
            column = GetColumnAtForResize(x);
            if (column + 1 < TColumns.Count && TColumns[column + 1].Width < 2) column++;
            start = GetColumnStart(column);
            end = this.Width;
        }

        private void CResize(int x)
        {
            // The guide line is kept between the column's left edge and the control's right edge.
            if (x < start) x = start;
            if (x > end) x = end;

            if (pos != x)
            {
                // The line at the old pos is drawn again before the new one, which erases it for a
                // reversible line, so only one guide line shows. The points are turned into screen
                // coordinates.
                if (pos != -1)
                    DrawReversibleLine(this.PointToScreen(new Point(pos, 0)), this.PointToScreen(new Point(pos, this.Height)), SystemColors.Window);
                DrawReversibleLine(this.PointToScreen(new Point(x, 0)), this.PointToScreen(new Point(x, this.Height)), SystemColors.Window);
                pos = x;
            }
        }

        /// <summary>
        /// Ends the drag. When pos was never set, nothing changes apart from the split-view
        /// repaint. Otherwise the new width is pos - start, so start 150 and pos 260 give 110.
        /// </summary>
        private void CEndResize()
        {
            Resizing = false;
            if (pos != -1)
            {
                DrawReversibleLine(this.PointToScreen(new Point(pos, 0)), this.PointToScreen(new Point(pos, this.Height)), SystemColors.Window);
                TColumns[column].Width = pos - start;
                Global.app.changesWereMade = true;
                // A task column whose base field type is 14 makes every multi-line row recount its
                // lines after the width change.
                if (TColumns[column].ColumnType == ClassType.Task && TColumns[column].GetColumnBase().FieldType == 14)
                {
                    ResetNumberOfRowsForWrappedRows();
                }
                // On an editable grid the placeholder is removed, created again and added, so it
                // matches the new column widths.
                if (IsEditable())
                {
                    RemovePlaceHolder();
                    CreatePlaceHolder();
                    SetAndAddPlaceHolder();
                }
                
                this.Invalidate();
            }

            // With the window split, the other view is repainted as well.
            if (Global.app.IsWindowSplit)
            {
                if (ScreenControlParent.IsLower)
                    Global.app.upperView.Invalidate(true);
                else
                    Global.app.lowerView.Invalidate(true);
            }
        }

        /// <summary>
        /// Raised by AutoresizeRows with the row's index in its grid and its new line count.
        /// </summary>
        public event DelegateNumberOfRowsForRowChanged NumberOfRowsForRowChanged;

        public void AutoresizeRows()
        {
            // Works only in HPPMode on Gantt, Resource Sheet and WBS chart views.
            if (Global.HPPMode && mView != null)
            {
                if (mView.ScreenType == ScreenTypes.Gantt ||
                    mView.ScreenType == ScreenTypes.ResourceSheet ||
                    mView.ScreenType == ScreenTypes.WBSCHART)
                {
                    // Only selected rows with more than one line are recalculated. ToList takes
                    // the rows first, so changing Rows inside the loop does not affect which rows
                    // are visited. Each cell's text is refreshed and may enlarge the row for large
                    // fonts before the event reports the new count.
                    foreach (var selectedRow in GetSelectedRows().Cast<TRow>().Where(r => r.Rows > 1).ToList())
                    {
                        selectedRow.SetRows(true);
                        foreach (TCell cell in selectedRow.Cells)
                        {
                            cell.RefreshText();
                            cell.EnlargeTheRowToFitLargeFonts(false);
                        }

                        NumberOfRowsForRowChanged?.Invoke(selectedRow.ParentGrid.TRows.IndexOf(selectedRow),
                            selectedRow.Rows);
                    }

                    // As after a column resize, the editing placeholder is rebuilt to fit the new
                    // row heights.
                    if (this.IsEditable())
                    {
                        RemovePlaceHolder();
                        CreatePlaceHolder();
                        SetAndAddPlaceHolder();
                    }
                    
                    ScreenControlParent.Invalidate();

                    if (Global.app.IsWindowSplit)
                    {
                        if (ScreenControlParent.IsLower)
                            Global.app.upperView.Invalidate(true);
                        else
                            Global.app.lowerView.Invalidate(true);
                    }
                }
            }
        }

        /// <summary>
        /// Recounts lines for every row that has more than one, suspending layout until all are
        /// done. It reports each change through RaiseNumberOfRowsForRowChanged with the row's own
        /// RowIndex.
        /// </summary>
        internal void ResetNumberOfRowsForWrappedRows()
        {
            this.SuspendLayout();
            foreach (TRow row in TRows)
            {
                if (row.Rows > 1)
                {
                    row.SetRows(true);
                    RaiseNumberOfRowsForRowChanged(row.RowIndex, row.Rows, true);
                }
            }
            this.ResumeLayout(true);
        }
    }
}
