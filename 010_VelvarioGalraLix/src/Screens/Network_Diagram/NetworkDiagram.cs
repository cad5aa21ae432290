/*
 * Lays out and draws a network diagram of task boxes, and tracks which boxes are selected. The
 * constructor takes the tasks passed in, skipping non-Task items, null tasks and duplicates, and
 * lays them out once. Columns come from ColumnOf, rows are counted per column in list order, and
 * bounds are fixed sizes in unzoomed units. Draw and SelectAt convert between panel pixels and
 * those units using the panel's scroll position and a zoom percent. The selection is a list plus a
 * focused box that the arrow moves start from, and DeleteSelectedTasks hands the selection to the
 * hosting screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;

namespace Velvario.GalraLix.Screens.Network_Diagram
{
    /// <summary>
    /// The tasks of the network diagram as boxes, laid out in columns by the longest chain of
    /// predecessors before each task (a task without shown predecessors is in column 0), with a
    /// line from each predecessor's box to its successor's. Sizes are at 100% and drawn at Zoom.
    /// </summary>
    public class NetworkDiagram
    {
        /// <summary>
        /// These sizes are in unzoomed pixels. One column step is 150 + 40 = 190, and one row step
        /// is 64 + 20 = 84.
        /// </summary>
        private const int BoxWidth = 150;
        private const int BoxHeight = 64;
        private const int ColumnGap = 40;
        private const int RowGap = 20;
        private const int Margin = 20;

        /// <summary>
        /// A box field being edited in place, with its edit control on the panel.
        /// </summary>
        public class Field
        {
            public Control ctrl;
        }

        /// <summary>
        /// A Column of -1 means ColumnOf has not computed it yet.
        /// </summary>
        private class Node
        {
            public Task Task;
            public int Column;
            public int Row;
            public Rectangle Bounds;
        }

        public Field SelectedField;
        /// <summary>
        /// Zoom is a percent that SelectAt uses to map a click back to layout units; 100 means no
        /// scaling.
        /// </summary>
        public int Zoom = 100;

        private readonly PanelNetwork panel;
        private readonly List<Node> nodes = new List<Node>();
        private readonly Dictionary<Task, Node> nodeOfTask = new Dictionary<Task, Node>();
        /// <summary>
        /// Boxes are kept in the order they were selected. focused is the one selected last.
        /// </summary>
        private readonly List<Node> selected = new List<Node>();
        private Node focused;
        /// <summary>
        /// This is false until Draw has set the panel's AutoScrollMinSize; SizePixelsReset clears
        /// it again.
        /// </summary>
        private bool sizePixelsValid;

        public NetworkDiagram(PanelNetwork panel, ArrayList tasks)
        {
            this.panel = panel;
            foreach (object item in tasks)
            {
                // Skipping repeats gives every task exactly one node, which nodeOfTask relies on.
                if (item is Task task && !task.IsNull && !nodeOfTask.ContainsKey(task))
                {
                    Node node = new Node { Task = task, Column = -1 };
                    nodes.Add(node);
                    nodeOfTask[task] = node;
                }
            }
            // Layout runs before any selection is made. The first box in list order starts
            // selected and focused, so the keyboard moves have somewhere to start.
            Layout();
            if (nodes.Count > 0)
            {
                Select(nodes[0], false);
            }
        }

        /// <summary>
        /// The tasks whose boxes are selected.
        /// </summary>
        public ArrayList SelectedTasks
        {
            get
            {
                ArrayList tasks = new ArrayList();
                foreach (Node node in selected)
                {
                    tasks.Add(node.Task);
                }
                return tasks;
            }
        }

        /// <summary>
        /// All columns are computed before any row, because ColumnOf recurses through predecessors.
        /// Then the n-th node of each column in list order gets row n. For example, column 1, row 2
        /// gives x = 20 + 190 = 210 and y = 20 + 2·84 = 188.
        /// </summary>
        private void Layout()
        {
            foreach (Node node in nodes)
            {
                // Each start gets a fresh chain. A node that already has a column returns at once,
                // so each column is computed only once.
                ColumnOf(node, new HashSet<Node>());
            }
            Dictionary<int, int> rowsInColumn = new Dictionary<int, int>();
            foreach (Node node in nodes)
            {
                // For a column seen for the first time, TryGetValue leaves row at 0.
                rowsInColumn.TryGetValue(node.Column, out int row);
                node.Row = row;
                rowsInColumn[node.Column] = row + 1;
                node.Bounds = new Rectangle(Margin + node.Column * (BoxWidth + ColumnGap), Margin + node.Row * (BoxHeight + RowGap), BoxWidth, BoxHeight);
            }
        }

        /// <summary>
        /// One past the highest column of the shown predecessors; a link loop is cut where it
        /// comes back to a task on the current chain.
        /// </summary>
        private int ColumnOf(Node node, HashSet<Node> chain)
        {
            // This reuses a column that has already been computed.
            if (node.Column >= 0)
            {
                return node.Column;
            }
            // Add fails when the node is already on the current recursion path, which means a
            // loop. That edge then counts as 0. For A and B, each the other's predecessor:
            // computing A visits B, B finds A on the chain and gets 1, and A gets 2.
            if (!chain.Add(node))
            {
                return 0;
            }
            int column = 0;
            foreach (MPPRelation relation in node.Task.Predecessors)
            {
                // Relations with no task, or to a task that is not in this diagram, are ignored.
                if (relation.RelTask != null && nodeOfTask.TryGetValue(relation.RelTask, out Node predecessor))
                {
                    column = Math.Max(column, ColumnOf(predecessor, chain) + 1);
                }
            }
            chain.Remove(node);
            node.Column = column;
            return column;
        }

        /// <summary>
        /// Makes the next draw size the panel's scroll area to the diagram at its zoom.
        /// </summary>
        public void SizePixelsReset()
        {
            sizePixelsValid = false;
        }

        /// <summary>
        /// The scroll extent is the farthest box edge plus the margin, scaled by zoom. One box is
        /// 20 + 150 + 20 = 190 units wide, which becomes 285 pixels at zoom 150. It is recomputed
        /// only after SizePixelsReset.
        /// </summary>
        public void Draw(Graphics g, int zoom)
        {
            if (!sizePixelsValid)
            {
                int width = 0;
                int height = 0;
                foreach (Node node in nodes)
                {
                    width = Math.Max(width, node.Bounds.Right + Margin);
                    height = Math.Max(height, node.Bounds.Bottom + Margin);
                }
                sizePixelsValid = true;
                panel.AutoScrollMinSize = new Size(width * zoom / 100, height * zoom / 100);
            }
            // GDI+ prepends each transform, so layout points are scaled first and then shifted by
            // the scroll offset in device pixels. AutoScrollPosition is negative when the panel is
            // scrolled.
            g.TranslateTransform(panel.AutoScrollPosition.X, panel.AutoScrollPosition.Y);
            g.ScaleTransform(zoom / 100f, zoom / 100f);
            using (Font nameFont = new Font("Arial", 8f, FontStyle.Bold))
            using (Font font = new Font("Arial", 7.5f))
            using (Pen linkPen = new Pen(Color.Blue))
            using (Pen selectedPen = new Pen(Color.Black, 3))
            {
                // All links are drawn before any box, so where a link crosses a box, the box's
                // white fill hides it.
                foreach (Node node in nodes)
                {
                    foreach (MPPRelation relation in node.Task.Predecessors)
                    {
                        if (relation.RelTask != null && nodeOfTask.TryGetValue(relation.RelTask, out Node predecessor))
                        {
                            DrawLink(g, linkPen, predecessor.Bounds, node.Bounds);
                        }
                    }
                }
                foreach (Node node in nodes)
                {
                    DrawBox(g, node, nameFont, font, selected.Contains(node) ? selectedPen : null);
                }
            }
            // The transform is reset so the Graphics is left untransformed after the diagram.
            g.ResetTransform();
        }

        /// <summary>
        /// The link is an elbow: out from the right middle of the predecessor, to a point half a
        /// gap left of the successor, vertically, then into its left middle. A right edge at 170
        /// and a left edge at 210 give middleX 190. The arrowhead is 6 long and 8 high.
        /// </summary>
        private static void DrawLink(Graphics g, Pen pen, Rectangle from, Rectangle to)
        {
            Point start = new Point(from.Right, from.Top + from.Height / 2);
            Point end = new Point(to.Left, to.Top + to.Height / 2);
            int middleX = end.X - ColumnGap / 2;
            g.DrawLines(pen, new[] { start, new Point(middleX, start.Y), new Point(middleX, end.Y), end });
            g.FillPolygon(Brushes.Blue, new[] { end, new Point(end.X - 6, end.Y - 4), new Point(end.X - 6, end.Y + 4) });
        }

        /// <summary>
        /// The border is black for a summary task, dark red for a milestone, and blue otherwise. A
        /// selected box also gets a 3-pixel frame 2 pixels outside it.
        /// </summary>
        private static void DrawBox(Graphics g, Node node, Font nameFont, Font font, Pen selectedPen)
        {
            Task task = node.Task;
            Rectangle bounds = node.Bounds;
            Color border = task.IsSummary ? Color.Black : (task.Milestone != null && task.Milestone.Bool ? Color.DarkRed : Color.Blue);
            g.FillRectangle(Brushes.White, bounds);
            using (Pen pen = new Pen(border))
            {
                g.DrawRectangle(pen, bounds);
            }
            if (selectedPen != null)
            {
                g.DrawRectangle(selectedPen, bounds.X - 2, bounds.Y - 2, bounds.Width + 4, bounds.Height + 4);
            }
            // With a height of 64, each text line is 16 tall. Line one holds the name, line two
            // the start and the ID, and line three the finish and the duration, each cut with an
            // ellipsis.
            int line = bounds.Height / 4;
            using (StringFormat format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            {
                g.DrawString(task.Name, nameFont, Brushes.Black, new RectangleF(bounds.X + 4, bounds.Y + 2, bounds.Width - 8, line), format);
                g.DrawString(task.Start != null ? task.Start.ToString() : "", font, Brushes.Black, new RectangleF(bounds.X + 4, bounds.Y + 2 + line, bounds.Width / 2 - 4, line), format);
                g.DrawString(task.ID.ToString(), font, Brushes.Black, new RectangleF(bounds.X + bounds.Width / 2, bounds.Y + 2 + line, bounds.Width / 2 - 4, line), format);
                g.DrawString(task.Finish != null ? task.Finish.ToString() : "", font, Brushes.Black, new RectangleF(bounds.X + 4, bounds.Y + 2 + 2 * line, bounds.Width / 2 - 4, line), format);
                g.DrawString(task.Duration != null ? task.Duration.ToString() : "", font, Brushes.Black, new RectangleF(bounds.X + bounds.Width / 2, bounds.Y + 2 + 2 * line, bounds.Width / 2 - 4, line), format);
            }
        }

        #region Selection

        /// <summary>
        /// Selects the box at a point of the panel; with extend it is added to the selection.
        /// </summary>
        public void SelectAt(Point location, bool extend)
        {
            // This inverts Draw's transform with integer math. A click at x 300, with scroll -100
            // and zoom 200, gives (300 + 100)·100/200 = 200. A click on no box leaves the
            // selection unchanged.
            Point point = new Point((location.X - panel.AutoScrollPosition.X) * 100 / Zoom, (location.Y - panel.AutoScrollPosition.Y) * 100 / Zoom);
            foreach (Node node in nodes)
            {
                if (node.Bounds.Contains(point))
                {
                    Select(node, extend);
                    return;
                }
            }
        }

        /// <summary>
        /// Without extend, the selection is replaced; with extend, the box is added once. The focus
        /// moves in both cases.
        /// </summary>
        private void Select(Node node, bool extend)
        {
            if (!extend)
            {
                selected.Clear();
            }
            if (!selected.Contains(node))
            {
                selected.Add(node);
            }
            focused = node;
        }

        public void MoveLeft(bool extend)
        {
            // Nothing happens when no box is focused or no box is found in that direction.
            MoveTo(focused == null ? null : Find(focused.Column - 1, focused.Row), extend);
        }

        public void MoveRight(bool extend)
        {
            MoveTo(focused == null ? null : Find(focused.Column + 1, focused.Row), extend);
        }

        public void MoveUp(bool extend)
        {
            MoveTo(focused == null ? null : Find(focused.Column, focused.Row - 1), extend);
        }

        public void MoveDown(bool extend)
        {
            MoveTo(focused == null ? null : Find(focused.Column, focused.Row + 1), extend);
        }

        /// <summary>
        /// The box at that column and row, or the last box above it in that column.
        /// </summary>
        private Node Find(int column, int row)
        {
            // A row past the end of a column gives that column's bottom box: with rows 0 to 2, row
            // 5 gives row 2. A negative row, or a column with no boxes, gives null, so MoveUp at
            // the top does nothing.
            Node found = null;
            foreach (Node node in nodes)
            {
                if (node.Column == column && node.Row <= row && row >= 0 && (found == null || node.Row > found.Row))
                {
                    found = node;
                }
            }
            return found;
        }

        private void MoveTo(Node node, bool extend)
        {
            if (node != null)
            {
                Select(node, extend);
            }
        }

        /// <summary>
        /// Deletes the selected tasks from the project through the view and shows the view again.
        /// </summary>
        public void DeleteSelectedTasks()
        {
            // Nothing happens without a selection, or when the panel's direct parent is not an
            // SNetworkDiagram.
            if (selected.Count == 0 || !(panel.Parent is SNetworkDiagram screen))
            {
                return;
            }
            screen.View.DeleteTasks(SelectedTasks);
            Global.app.changesWereMade = true;
            // RefreshScreen(true) replaces this diagram with a new one, so the selection is lost.
            screen.RefreshScreen(true);
        }

        #endregion
    }
}
