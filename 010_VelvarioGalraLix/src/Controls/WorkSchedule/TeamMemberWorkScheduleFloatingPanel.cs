/*
 * A floating UserControl that shows a title above a TeamMemberWorkSchedulePanel. Hover is tracked
 * by polling: a timer enabled in InitializeComponent compares the cursor with the client rectangle
 * on every tick. MouseEnterControl and MouseLeaveControl fire only when that result changes.
 * Callers set the team member and the date, then ShowAt moves the panel, makes it visible, resets
 * the inner panel and brings it to the front.
 */
using Velvario.GalraLix.src.UPS;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.WorkSchedule
{
    public class TeamMemberWorkScheduleFloatingPanel : UserControl
    {
        /// <summary>
        /// These are public delegate fields, not events, so assigning to one replaces earlier
        /// handlers. mouseTimer_Tick invokes them on each hover change.
        /// </summary>
        public EventHandler MouseEnterControl;

        public EventHandler MouseLeaveControl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Velvario.GalraLix.src.Controls.WorkSchedule.TeamMemberWorkSchedulePanel teamMemberWorkSchedulePanel1;
        private Timer mouseTimer;
        private TalvaDor.HLabel lbTitle;

        /// <summary>
        /// Read from the inner schedule panel, so it reflects the last accepted SetTeamMember call.
        /// </summary>
        public string TeamMemberEmailAddress { get { return teamMemberWorkSchedulePanel1.TeamMemberEmailAddress; } }

        public bool IsMouseOver { get; private set; } = false;

        public TeamMemberWorkScheduleFloatingPanel()
        {
            DoubleBuffered = true;
            InitializeComponent();
        }

        /// <summary>
        /// Converts the screen cursor position to client coordinates. The test covers the whole
        /// client area, so a cursor over a child control still counts as over this panel.
        /// </summary>
        public bool IsCursorOverControl()
        {
            return ClientRectangle.Contains(PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Shows the form at the specified position.
        /// </summary>
        /// <param name="x">The x-coordinate.</param>
        /// <param name="y">The y-coordinate.</param>
        public void ShowAt(int x, int y)
        {
            // The inner panel is reset after the position is set and the panel is made visible, so
            // each showing starts from the reset state.
            this.Location = new Point(x, y);
            this.Visible = true;
            this.teamMemberWorkSchedulePanel1.Reset();
            this.BringToFront();
        }

        public void SetTeamMember(string emailAddr)
        {
            // An address that is not a team member is ignored, so the title and the inner panel
            // keep the previous member.
            if (!UPSHelper.Instance.IsTeamMember(emailAddr))
                return;

            var name = UPSHelper.Instance.GetTeamMemberNameByEmail(emailAddr);

            // The localized format string takes the member's name as {0}.
            lbTitle.Text = string.Format(Global.lang.ValueForKey("kTeamScheduling_WorkScheduleCalendarFor"), name);
            this.teamMemberWorkSchedulePanel1.SetTeamMember(emailAddr);
        }

        public void SetDate(DateTime date)
        {
            this.teamMemberWorkSchedulePanel1.SetDate(date);
        }

        /// <summary>
        /// Handles the Tick event of the mouseTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void mouseTimer_Tick(object sender, EventArgs e)
        {
            // For example, a previous false and a current true raise MouseEnterControl, a previous
            // true and a current false raise MouseLeaveControl, and an unchanged result raises
            // nothing. IsMouseOver is updated on every tick.
            var isOverControl = this.IsCursorOverControl();
            if (!IsMouseOver && isOverControl)
            {
                MouseEnterControl?.Invoke(this, EventArgs.Empty);
            }
            else if (IsMouseOver && !isOverControl)
            {
                MouseLeaveControl?.Invoke(this, EventArgs.Empty);
            }
            IsMouseOver = isOverControl;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbTitle = new TalvaDor.HLabel();
            this.teamMemberWorkSchedulePanel1 = new Velvario.GalraLix.src.Controls.WorkSchedule.TeamMemberWorkSchedulePanel();
            this.mouseTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.lbTitle);
            this.panel1.Controls.Add(this.teamMemberWorkSchedulePanel1);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(558, 361);
            this.panel1.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoEllipsis = true;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.ForeColor = System.Drawing.Color.Black;
            this.lbTitle.Location = new System.Drawing.Point(10, 8);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(538, 28);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "Work schedule calendar for Resource Name";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // teamMemberWorkSchedulePanel1
            // 
            this.teamMemberWorkSchedulePanel1.Location = new System.Drawing.Point(10, 41);
            this.teamMemberWorkSchedulePanel1.Name = "teamMemberWorkSchedulePanel1";
            this.teamMemberWorkSchedulePanel1.Size = new System.Drawing.Size(538, 315);
            this.teamMemberWorkSchedulePanel1.TabIndex = 0;
            // 
            // mouseTimer
            // 
            this.mouseTimer.Enabled = true;
            this.mouseTimer.Tick += new System.EventHandler(this.mouseTimer_Tick);
            // 
            // TeamMemberWorkScheduleFloatingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panel1);
            this.Name = "TeamMemberWorkScheduleFloatingPanel";
            this.Size = new System.Drawing.Size(560, 363);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
