/*
 * Displays a NetworkDiagram in a double-buffered panel, draws it at the current zoom and turns key
 * presses into diagram moves or deletions. Zoom changes go through ChangeZoom, which hides any
 * open field editor, resets the diagram's pixel size and keeps the panel's and the diagram's Zoom
 * equal before repainting. The parent SNetworkDiagram holds the shared Control and Shift state:
 * OnKeyDown and OnKeyUp record it, and ProcessKey reads it.
 */
#region Imports

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion Imports

namespace Velvario.GalraLix.Screens.Network_Diagram
{
    /// <summary>
    /// This is the visible portion of the Network Diagram
    /// This panel is hosted by <see cref="SNetworkDiagram"/>
    /// </summary>
    public class PanelNetwork : Panel
    {
        /// <summary>
        /// ZoomIn and ZoomOut clamp to these bounds, but ChangeZoom itself accepts any value.
        /// </summary>
        public static int ZoomMin = 25;
        public static int ZoomMax = 200;
        public NetworkDiagram networkDiagram;
        private Rectangle clip = new Rectangle(0, 0, 0, 0);
        public int Zoom = 100;

        public PanelNetwork()
        {
            // Together with the empty OnPaintBackground, this puts all drawing in OnPaint on a
            // buffer, so OnPaint must clear the area itself.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        #region Event handlers

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // This gets done in OnPaint, no need to do it and make it flicker
        }

        public virtual void Show()
        {
            base.Show();
        }
        #endregion Event handlers
        #region Public methods

        protected override void OnPaint(PaintEventArgs pevent)
        {
            pevent.Graphics.Clear(Color.White);
            if (networkDiagram != null)
            {
                networkDiagram.Draw(pevent.Graphics, Zoom);
            }
        }
        public void ChangeZoom(int newZoom)
        {
            // With no diagram attached, the call does nothing and Zoom does not change.
            if (networkDiagram != null)
            {
                HideEditControl();
                networkDiagram.SizePixelsReset();
                Zoom = networkDiagram.Zoom = newZoom;
                Invalidate();
            }
        }

        public void ZoomIn()
        {
            // Zoom moves in steps of 25 within the limits, so 100 becomes 125, and at 200
            // Math.Min(200, 225) keeps it at 200.
            ChangeZoom(Math.Min(ZoomMax, Zoom + 25));
        }
        public void ZoomOut()
        {
            ChangeZoom(Math.Max(ZoomMin, Zoom - 25));
        }
        public bool ZoomInState()
        {
            return Zoom < ZoomMax;
        }

        public bool ZoomOutState()
        {
            return Zoom > ZoomMin;
        }
        /// <summary>
        /// The modifier state is copied to the parent so ProcessKey can read it later. The cast
        /// throws if the parent is not an SNetworkDiagram.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            ((SNetworkDiagram)Parent).KeyControl = e.Control;
            ((SNetworkDiagram)Parent).KeyShift = e.Shift;
            base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            ((SNetworkDiagram)Parent).KeyControl = e.Control;
            ((SNetworkDiagram)Parent).KeyShift = e.Shift;
            base.OnKeyUp(e);
        }
        public bool ProcessKey(Keys keyData)
        {
            bool ret = false;

            // While Control is flagged, no key is handled here, and returning true lets
            // ProcessDialogKey pass the key on to the base.
            if (((SNetworkDiagram)Parent).KeyControl) return true;

            if ((keyData & Keys.Shift) == Keys.Shift)
            {
                ((SNetworkDiagram)Parent).KeyShift = true;
                // Clearing the Shift bit makes Shift+Left equal Keys.Left below, and Shift reaches
                // the Move call through KeyShift instead.
                keyData = (keyData ^ Keys.Shift);
            }

            if (keyData == Keys.Left)
            {
                networkDiagram.MoveLeft(((SNetworkDiagram)Parent).KeyShift);
                Invalidate(true);
                return ret;
            }
            else if (keyData == Keys.Right)
            {
                networkDiagram.MoveRight(((SNetworkDiagram)Parent).KeyShift);
                Invalidate(true);
                return ret;
            }
            else if (keyData == Keys.Up)
            {
                networkDiagram.MoveUp(((SNetworkDiagram)Parent).KeyShift);
                Invalidate(true);
                return ret;
            }
            else if (keyData == Keys.Down)
            {
                networkDiagram.MoveDown(((SNetworkDiagram)Parent).KeyShift);
                Invalidate(true);
                return ret;
            }
            else if (keyData == Keys.Delete && Global.HPPMode)
            {
                // The editor is removed before its task can be deleted.
                HideEditControl();
                networkDiagram.DeleteSelectedTasks();
                Invalidate(true);
                return ret;
            }

            return ret;
        }

        public void HideEditControl()
        {
            if (networkDiagram.SelectedField != null)
            {
                Controls.Remove(networkDiagram.SelectedField.ctrl);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // This method will be called when a key is pressed
            // and the control has focus. It's called after
            // OnKeyDown.

            // This will determine what to do with the keypress.
            bool bRet = ProcessKey(keyData);

            // ret is false on every other path, so base dialog-key processing runs only when
            // Control is flagged.
            if (bRet)
                bRet = base.ProcessDialogKey(keyData);
            return bRet;
        }
        #endregion Public methods
    }
}
