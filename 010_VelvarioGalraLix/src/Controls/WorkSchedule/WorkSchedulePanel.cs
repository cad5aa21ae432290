/*
 * Hosts a WorkScheduleCalendarControl inside a WinForms UserControl. Painting goes through a
 * WindowsGraphics wrapper. Mouse up and move positions and arrow keys pressed without modifiers
 * are passed to the calendar, and its SelectionChanged and MonthChanged are relayed to this
 * panel's delegate fields. When the calendar needs a redraw it calls its Invalidate callback,
 * which invalidates this control, and OnPaint then draws the calendar again.
 */
using Velvario.Libraries;
using System;
using System.Drawing;
using System.Windows.Forms;
using WorkScheduleCalendarControl = VelvarioDrawing_PCL.PMO.WorkScheduleCalendar.WorkScheduleCalendarControl;

namespace Velvario.GalraLix.Controls.WorkSchedule
{
    public class WorkSchedulePanel : UserControl
    {
        /// <summary>
        /// Relayed with the calendar as sender, not this panel. Like MonthChanged, this is a
        /// delegate field, so assigning to it replaces earlier handlers.
        /// </summary>
        public EventHandler<VelvarioDrawing_PCL.PMO.WorkScheduleCalendar.Models.WorkScheduleCalendarSelectionChangedEventArgs> SelectionChanged;

        public EventHandler MonthChanged;

        /// <summary>
        /// Created by the field initializer, so it exists before the constructor body wires it up.
        /// </summary>
        WorkScheduleCalendarControl workScheduleCalendarControl = new WorkScheduleCalendarControl();

        public WorkSchedulePanel()
        {
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;

            // This callback is the calendar's only route to a repaint of this control.
            workScheduleCalendarControl.Invalidate = () => { Invalidate(); };
            // The calendar gets the back color as it is at construction. A later BackColor change
            // is not passed on by this class.
            workScheduleCalendarControl.BackgroundColor = VelvarioDrawing_PCL.PseudoDrawing.Color.FromArgb(BackColor.ToArgb());

            workScheduleCalendarControl.SelectionChanged += WorkScheduleCalendar_SelectionChanged;
            workScheduleCalendarControl.MonthChanged += WorkScheduleCalendar_MonthChanged;
        }

        private void WorkScheduleCalendar_SelectionChanged(object sender, VelvarioDrawing_PCL.PMO.WorkScheduleCalendar.Models.WorkScheduleCalendarSelectionChangedEventArgs e)
        {
            SelectionChanged?.Invoke(sender, e);
        }

        private void WorkScheduleCalendar_MonthChanged(object sender, EventArgs e)
        {
            MonthChanged?.Invoke(sender, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DoubleBuffered = true;
            base.OnPaint(e);

            // A new wrapper is made for each paint around that paint's Graphics.
            WindowsGraphics wg = new WindowsGraphics(e.Graphics);

            // Smoothing is turned off on the same Graphics the wrapper uses, so the calendar is
            // drawn without antialiasing.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            workScheduleCalendarControl.Draw(wg);
        }

        public void SetTeamMember(string email)
        {
            workScheduleCalendarControl.TeamMemberEmailAddress = email;
        }

        public void SetDate(DateTime date)
        {
            // The date is moved to the first day of its month, so day 17 of a month becomes day 1
            // of the same month and year.
            workScheduleCalendarControl.SetMonth(new DateTime(date.Year, date.Month, 1), true);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Positions are passed in this control's client pixels.
            workScheduleCalendarControl.OnMouseUp(e.Location.X, e.Location.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            workScheduleCalendarControl.OnMouseMove(e.Location.X, e.Location.Y);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only arrow keys pressed with no modifier held go to the calendar. Returning true
            // marks the key as handled, so it is not processed further. Any other key, or an arrow
            // key with Shift, Ctrl or Alt held, goes to the base handling.
            if (ModifierKeys == Keys.None)
            {
                switch (keyData)
                {
                    case Keys.Up:
                        workScheduleCalendarControl.OnKeyDown(VelvarioDrawing_PCL.PseudoInteractions.Keys.Up);
                        return true;
                    case Keys.Down:
                        workScheduleCalendarControl.OnKeyDown(VelvarioDrawing_PCL.PseudoInteractions.Keys.Down);
                        return true;
                    case Keys.Left:
                        workScheduleCalendarControl.OnKeyDown(VelvarioDrawing_PCL.PseudoInteractions.Keys.Left);
                        return true;
                    case Keys.Right:
                        workScheduleCalendarControl.OnKeyDown(VelvarioDrawing_PCL.PseudoInteractions.Keys.Right);
                        return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WorkSchedulePanel
            // 
            this.Name = "WorkSchedulePanel";
            this.Size = new System.Drawing.Size(518, 393);
            this.ResumeLayout(false);

        }
    }
}
