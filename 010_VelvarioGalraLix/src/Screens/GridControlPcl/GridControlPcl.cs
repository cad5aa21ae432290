/*
 * Hosts a platform-neutral grid from VelvarioDrawing_PCL inside a WinForms UserControl. WinForms
 * paint, mouse, key and resize events are converted to the drawing library's types and forwarded
 * to the grid. On Load, the grid gets callbacks that invalidate or focus this control, change its
 * cursor and open the resource info dialog. Nothing is drawn until ParentScreenControl and its
 * View are set, and each mouse event reassigns the parent screen, position and buttons before
 * forwarding.
 */
using System;
using System.Windows.Forms;
using ValdeTra.Mpp;
using VelvarioDrawing_PCL;
using VelvarioDrawing_PCL.PseudoInteractions;
using VelvarioDrawing_PCL.GridControl;
using VelvarioDrawing_PCL.PseudoDrawing;
using Velvario.Windows.DrawingPcl;
using Velvario.Libraries;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.src.Utils;
using VelvarioDrawing_PCL.PMO.TeamMembersPlanner;
using UserControl = System.Windows.Forms.UserControl;
using PaintEventArgs = System.Windows.Forms.PaintEventArgs;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using Keys = System.Windows.Forms.Keys;
using Cursors = System.Windows.Forms.Cursors;

namespace Velvario.GalraLix.src.Screens.GridControlPcl
{
    using GridControl = VelvarioDrawing_PCL.GridControl.GridControl;

    public class GridControlPcl : UserControl
    {
        private System.ComponentModel.IContainer components;

        public ScreenControl ParentScreenControl { get; set; }
        /// <summary>
        /// One grid instance lives for the whole life of the control. The setter is private, so
        /// callers can configure the grid but cannot replace it.
        /// </summary>
        public GridControl GridControl { get; private set; } = new GridControl();

        public GridControlPcl()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // Callbacks are wired on Load, so grid requests made before the control loads are not
            // routed here.
            Load += GridControlPcl_Load;
        }

        private void GridControlPcl_Load(object sender, EventArgs e)
        {
            SetupGridControlEvents();
        }

        private void SetupGridControlEvents()
        {
            // These are plain assignments that replace any earlier handler, while the cursor hook
            // below is added as an event handler.
            GridControl.OnInvalidate = GridControl_OnInvalidate;
            GridControl.OnInvalidateRect = GridControl_OnInvalidateRect;
            GridControl.OnFocus = GridControl_OnFocus;

            GridControl.OnCursorChanged += GridControl_OnCursorChanged;
            GridControl.ShowResourceInfo = GridControl_ShowResourceInfo;
        }

        /// <summary>
        /// Opens the resource info dialog on its general page, modal to this control, and disposes
        /// it when it closes.
        /// </summary>
        private void GridControl_ShowResourceInfo(Resource resource)
        {
            using (var resourceInfo = new ResourceInfo(resource, ResourceInfoEnum.General))
            {
                resourceInfo.ShowDialog(this);
            }
        }

        private void GridControl_OnInvalidate()
        {
            Invalidate();
        }

        /// <summary>
        /// Copies the library rectangle field by field into a System.Drawing rectangle, so only
        /// that area is repainted.
        /// </summary>
        private void GridControl_OnInvalidateRect(VelvarioDrawing_PCL.Rectangle rectangle)
        {
            var rect = new System.Drawing.Rectangle(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            Invalidate(rect);
        }

        private void GridControl_OnFocus()
        {
            Focus();
        }

        /// <summary>
        /// Maps the grid's cursor by name. Unknown names and the Linking, Progress and Split states
        /// fall back to the default arrow, and Moving and Resize reuse the move and vertical-resize
        /// cursors.
        /// </summary>
        private void GridControl_OnCursorChanged(object sender, EventArgs e)
        {
            switch (GridControl.Cursor.Name)
            {
                case "SizeNS": Cursor = Cursors.SizeNS; break;
                case "Hand": Cursor = Cursors.Hand; break;
                case "SizeWE": Cursor = Cursors.SizeWE; break;
                case "WaitCursor": Cursor = Cursors.WaitCursor; break;
                case "CursorCross": Cursor = CustomCursors.CursorCross; break;
                case "CursorDownArrow": Cursor = CustomCursors.CursorDownArrow; break;
                case "CursorRightArrow": Cursor = CustomCursors.CursorRightArrow; break;
                case "CursorMove": Cursor = CustomCursors.CursorMove; break;
                case "CursorVResize": Cursor = CustomCursors.CursorVResize; break;
                case "Linking": Cursor = Cursors.Default; break;
                case "Progress": Cursor = Cursors.Default; break;
                case "Moving": Cursor = CustomCursors.CursorMove; break;
                case "Resize": Cursor = CustomCursors.CursorVResize; break;
                case "Split": Cursor = Cursors.Default; break;
                default: Cursor = Cursors.Default; break;
            }
        }

        /// <summary>
        /// Each paint wraps the WinForms Graphics and sets every clip region to the full control
        /// area. It then refreshes the grid's parent, screen and column-header height before asking
        /// the grid to paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
      
            if (ParentScreenControl == null)
                return;

            if (ParentScreenControl.View == null)
                return;

            var drawingGraphics = new WindowsGraphics(e.Graphics);

            // Turns antialiasing off for the grid's drawing.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            drawingGraphics.Clip = new VelvarioDrawing_PCL.Rectangle(0, 0, Width, Height);
            drawingGraphics.ClipBounds = new VelvarioDrawing_PCL.Rectangle(0, 0, Width, Height);
            drawingGraphics.VisibleClipBounds = new VelvarioDrawing_PCL.Rectangle(0, 0, Width, Height);

            // A new PanelDB named "panelGrid" is created on every paint and set as the grid's
            // parent.
            var parent = new PanelDB();
            parent.Name = "panelGrid";
            GridControl.Parent = parent;
            GridControl.ScreenControlParent = ParentScreenControl;
            // The grid's column header height follows the height of the view's timescale.
            GridControl.TColumns.Height = ParentScreenControl.View.Timescale.Height;
            GridControl.OnPaint(new VelvarioDrawing_PCL.PaintEventArgs(drawingGraphics, new VelvarioDrawing_PCL.Rectangle(0, 0, Width, Height)));
        }

        /// <summary>
        /// The position and buttons are stored on the grid before the event is forwarded.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var args = e.ToDrawingPcl();
            GridControl.ScreenControlParent = ParentScreenControl;
            GridControl.MousePosition = new VelvarioDrawing_PCL.PseudoDrawing.Point(e.X, e.Y);
            GridControl.MouseButtons = args.Button;
            GridControl.OnMouseDown(args);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            var args = e.ToDrawingPcl();
            GridControl.ScreenControlParent = ParentScreenControl;
            GridControl.MousePosition = new VelvarioDrawing_PCL.PseudoDrawing.Point(e.X, e.Y);
            GridControl.MouseButtons = args.Button;
            GridControl.OnMouseUp(args);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            var args = e.ToDrawingPcl();
            GridControl.ScreenControlParent = ParentScreenControl;
            GridControl.MousePosition = new VelvarioDrawing_PCL.PseudoDrawing.Point(e.X, e.Y);
            GridControl.MouseButtons = args.Button;
            // The double-click carries only an empty EventArgs, so the position and buttons set
            // just above are the only click details the grid receives.
            GridControl.OnDoubleClick(new EventArgs());
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var args = e.ToDrawingPcl();
            GridControl.ScreenControlParent = ParentScreenControl;
            GridControl.MousePosition = new VelvarioDrawing_PCL.PseudoDrawing.Point(e.X, e.Y);
            GridControl.MouseButtons = args.Button;
            GridControl.OnMouseMove(args);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // On a team members planner screen, Tab is swallowed here. Returning true keeps it from
            // both the grid and WinForms focus navigation.
            if ((ParentScreenControl is Velvario.GalraLix.src.Screens.Team_Members_Planner.TeamMembersPlannerControl.TeamMembersPlannerControl) && (keyData == Keys.Tab))
                return true;

            // The grid sees the key first. If it reports the key as handled, returning true stops
            // WinForms from processing it further.
            if (GridControl.ProcessKey(keyData.ToDrawingPcl()))
                return true;

            return base.ProcessDialogKey(keyData);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps the grid's size equal to this control's width and height.
            GridControl.Size = new Size(Width, Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
