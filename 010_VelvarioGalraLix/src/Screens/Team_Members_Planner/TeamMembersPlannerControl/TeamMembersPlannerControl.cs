/*
 * Hosts a platform-neutral planner control from the DrawingPCL library inside a WinForms
 * UserControl. WinForms paint, mouse and resize events are converted and forwarded to the inner
 * PlannerControl. The inner control's callbacks for invalidation, cursor changes, tooltips, the
 * context menu and screen refresh are routed back onto this control. The View is copied into the
 * inner control on every paint, so a newly assigned View shows up on the next repaint.
 */
namespace Velvario.GalraLix.src.Screens.Team_Members_Planner.TeamMembersPlannerControl {

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Velvario.GalraLix.Screens.Common;
    using Velvario.Windows.DrawingPcl;
    using Velvario.Libraries;
    using ValdeTra.Mpp;
    using DrawingPCL = VelvarioDrawing_PCL;

    public class TeamMembersPlannerControl : UserControl {

        /// <summary>
        /// Only read in OnPaint, where it is handed to PlannerControl before each draw.
        /// </summary>
        public ViewData View;

        /// <summary>
        /// Starts as an empty lambda, so PlannerControl_OnRefreshScreenController can call it
        /// before the owner assigns a handler, without a null check.
        /// </summary>
        public DrawingPCL.PMO.TeamMembersPlanner.TeamMembersPlannerControl.RefreshScreenControllerDelegate RefreshScreenController = (newItems, preserveScroll) => { };

        public readonly DrawingPCL.PMO.TeamMembersPlanner.TeamMembersPlannerControl PlannerControl;

        #region ToolTips and Context Menus

        private ToolTip m_ToolTip;
        private ContextMenuStrip m_PlannerControlContextMenu;

        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first because it creates the components container that the
        /// ToolTip is registered in. That registration means Dispose also releases the ToolTip.
        /// </summary>
        public TeamMembersPlannerControl() {
            InitializeComponent();
            DoubleBuffered = true;
            m_ToolTip = new ToolTip(components);

            PlannerControl = new DrawingPCL.PMO.TeamMembersPlanner.TeamMembersPlannerControl();
            PlannerControl.OnInvalidate = () => Invalidate();
            // The rectangle is ignored, so a partial invalidation still repaints the whole
            // control.
            PlannerControl.OnInvalidateRect = rect => Invalidate();
            PlannerControl.OnCursorChanged += PlannerControl_OnCursorChanged;
            PlannerControl.ShowToolTip = ShowToolTip;
            PlannerControl.HideToolTip = HideToolTip;
            PlannerControl.RefreshScreenController = PlannerControl_OnRefreshScreenController;
            PlannerControl.ShowContextMenu = PlannerControl_ShowContextMenu;
            SetupPlannerControlContextMenu();
        }

        #region ContextMenus

        private void SetupPlannerControlContextMenu() {
            m_PlannerControlContextMenu = new ContextMenuStrip();
            var itemInsertTask = new ToolStripMenuItem(Global.lang.ValueForKey("kInsertTask"));
            itemInsertTask.Image = Properties.Resources.InsertTask;
            itemInsertTask.Click += PlannerControl_ContextMenu_InsertTaskClick;
            m_PlannerControlContextMenu.Items.Add(itemInsertTask);
        }

        private void PlannerControl_ContextMenu_InsertTaskClick(object sender, EventArgs e) {
            PlannerControl.AddTask();
        }

        private void PlannerControl_ShowContextMenu() {
            // Guards against a request that arrives before SetupPlannerControlContextMenu has
            // created the menu.
            if (m_PlannerControlContextMenu == null) {
                return;
            }

            // The menu position comes from the current screen mouse position converted to client
            // coordinates, not from anything supplied by the inner control.
            m_PlannerControlContextMenu.Show(this, this.PointToClient(Control.MousePosition));
        }

        #endregion

        #region Events and Callbacks

        /// <summary>
        /// CurrentDate is captured before the owner's refresh runs, because the refresh may rebuild
        /// items and move the view. When preserveScroll is true, the view is scrolled back to the
        /// captured date afterwards.
        /// </summary>
        private void PlannerControl_OnRefreshScreenController(bool newItems, bool preserveScroll) {
            var currentDate = PlannerControl.CurrentDate;

            RefreshScreenController(newItems, preserveScroll);

            if (preserveScroll) {
                PlannerControl.ScrollToDate(currentDate);
            }
        }

        private void PlannerControl_OnCursorChanged(object sender, EventArgs e) {
            // The mapping uses the inner cursor's name string. Moving and Resize reuse the
            // CursorMove and CursorVResize cursors. Linking, Progress, Split and any unknown name
            // fall back to the default arrow.
            switch (PlannerControl.Cursor.Name) {
                case "SizeNS":
                    this.Cursor = Cursors.SizeNS;
                    break;

                case "Hand":
                    this.Cursor = Cursors.Hand;
                    break;

                case "SizeWE":
                    this.Cursor = Cursors.SizeWE;
                    break;

                case "WaitCursor":
                    this.Cursor = Cursors.WaitCursor;
                    break;

                case "CursorCross":
                    this.Cursor = CustomCursors.CursorCross;
                    break;

                case "CursorDownArrow":
                    this.Cursor = CustomCursors.CursorDownArrow;
                    break;

                case "CursorRightArrow":
                    this.Cursor = CustomCursors.CursorRightArrow;
                    break;

                case "CursorMove":
                    this.Cursor = CustomCursors.CursorMove;
                    break;

                case "CursorVResize":
                    this.Cursor = CustomCursors.CursorVResize;
                    break;

                case "Linking":
                    this.Cursor = Cursors.Default;
                    break;

                case "Progress":
                    this.Cursor = Cursors.Default;
                    break;

                case "Moving":
                    this.Cursor = CustomCursors.CursorMove;
                    break;

                case "Resize":
                    this.Cursor = CustomCursors.CursorVResize;
                    break;

                case "Split":
                    this.Cursor = Cursors.Default;
                    break;

                default:
                    this.Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// The x and y arguments are unused. The text is attached to the whole control, so WinForms
        /// decides where the tip appears.
        /// </summary>
        private void ShowToolTip(string text, int x, int y) {
            m_ToolTip.SetToolTip(this, text);
        }

        private void HideToolTip() {
            // Clears every tooltip text held by this ToolTip, which here is only the one set on
            // this control.
            m_ToolTip.RemoveAll();
        }

        #endregion

        #region Control Events

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            var gfx = new WindowsGraphics(e.Graphics);
            // Antialiasing is turned off for all drawing done through the wrapper on this
            // Graphics.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            PlannerControl.View = View;
            // The clip is always the full control size, regardless of the invalidated region in
            // e.ClipRectangle.
            gfx.ClipBounds = new DrawingPCL.Rectangle(0, 0, Width, Height);
            PlannerControl.Draw(gfx);
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            // ToDrawingPcl converts WinForms mouse arguments into the library's own type. Each
            // mouse override forwards this way without calling the base handler.
            PlannerControl.OnMouseMove(e.ToDrawingPcl());
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            PlannerControl.OnMouseDown(e.ToDrawingPcl());
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            PlannerControl.OnMouseUp(e.ToDrawingPcl());
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e) {
            PlannerControl.OnMouseDoubleClick(e.ToDrawingPcl());
        }

        protected override void OnMouseLeave(EventArgs e) {
            // Leaving is reported to the inner control as a move to (-1, -1) with no buttons
            // pressed and zero clicks and delta, a point outside its drawable area.
            PlannerControl.OnMouseMove(new DrawingPCL.PseudoInteractions.MouseEventArgs(DrawingPCL.PseudoInteractions.MouseButtons.None, 0, -1, -1, 0));
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // Keeps the inner control's size equal to this control's size, so its layout matches
            // the area painted in OnPaint.
            PlannerControl.Size = new DrawingPCL.PseudoDrawing.Size(Width, Height);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Win Forms Visual Designer Code

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion

    }
}
