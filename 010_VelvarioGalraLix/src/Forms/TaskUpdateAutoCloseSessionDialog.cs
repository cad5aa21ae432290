/*
 * Shows a yes/no prompt with a live count of the seconds left. Initalize sets the count and starts
 * a one-second timer. Each tick lowers the count and rewrites the label, and it stops at zero
 * without closing anything. The two buttons invoke whatever actions the caller set beforehand.
 * CloseDialog stops the timer, then closes unless the form is already disposed.
 */
using TalvaDor;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms
{
    /// <summary>
    /// Asks whether the user is still updating tasks, counting down the seconds before the
    /// session closes by itself. Yes and No only run the actions set for them; those close the
    /// window through CloseDialog.
    /// </summary>
    public class TaskUpdateAutoCloseSessionDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private HButton yesButton;
        private HButton noButton;
        private Timer countdownTimer;
        private Action m_ActionOnYes;
        private Action m_ActionOnNo;
        /// <summary>
        /// Seconds shown in the label: set by Initalize, lowered by one per tick, never below zero.
        /// </summary>
        private int m_SecondsLeft;

        public TaskUpdateAutoCloseSessionDialog()
        {
            InitializeComponent();
            SetLanguage();
        }

        /// <summary>
        /// Shows the start value at once instead of after the first tick; with 30 the label reads
        /// 30, then 29 one second later.
        /// </summary>
        public void Initalize(int numberOfSeconds)
        {
            m_SecondsLeft = numberOfSeconds;
            ShowSecondsLeft();
            countdownTimer.Start();
        }

        public void SetActionOnYes(Action action)
        {
            m_ActionOnYes = action;
        }

        public void SetActionOnNo(Action action)
        {
            m_ActionOnNo = action;
        }

        public void CloseDialog()
        {
            countdownTimer.Stop();
            // Skips Close on a form already disposed, so a second call only stops the timer.
            if (!IsDisposed)
            {
                Close();
            }
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("kTaskUpdateAutoClose_Title");
            yesButton.Text = Global.app.Lang.ValueForKey("kYes");
            noButton.Text = Global.app.Lang.ValueForKey("kNo");
        }

        private void ShowSecondsLeft()
        {
            infoTextLabel.Text = string.Format(Global.app.Lang.ValueForKey("kTaskUpdateAutoClose_Info"), m_SecondsLeft);
        }

        private void countdownTimer_Tick(object sender, EventArgs e)
        {
            // The session's own timer closes it; this only shows the time left.
            if (m_SecondsLeft > 0)
            {
                // At zero the count stays put while the timer keeps ticking.
                m_SecondsLeft--;
                ShowSecondsLeft();
            }
        }

        private void yesButton_Click(object sender, EventArgs e)
        {
            // With no action set the click does nothing and the window stays open.
            m_ActionOnYes?.Invoke();
        }

        private void noButton_Click(object sender, EventArgs e)
        {
            m_ActionOnNo?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            infoTextLabel = new HLabel();
            yesButton = new HButton();
            noButton = new HButton();
            countdownTimer = new Timer(components);
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(380, 47);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "Are you still updating tasks?";
            // 
            // yesButton
            // 
            yesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            yesButton.Location = new System.Drawing.Point(236, 68);
            yesButton.Name = "yesButton";
            yesButton.Size = new System.Drawing.Size(75, 23);
            yesButton.TabIndex = 1;
            yesButton.Text = "Yes";
            yesButton.UseVisualStyleBackColor = true;
            yesButton.Click += new EventHandler(yesButton_Click);
            // 
            // noButton
            // 
            noButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            noButton.Location = new System.Drawing.Point(317, 68);
            noButton.Name = "noButton";
            noButton.Size = new System.Drawing.Size(75, 23);
            noButton.TabIndex = 2;
            noButton.Text = "No";
            noButton.UseVisualStyleBackColor = true;
            noButton.Click += new EventHandler(noButton_Click);
            // 
            // countdownTimer
            // 
            countdownTimer.Interval = 1000;
            countdownTimer.Tick += new EventHandler(countdownTimer_Tick);
            // 
            // TaskUpdateAutoCloseSessionDialog
            // 
            AcceptButton = yesButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(404, 103);
            Controls.Add(infoTextLabel);
            Controls.Add(yesButton);
            Controls.Add(noButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TaskUpdateAutoCloseSessionDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Task Update";
            ResumeLayout(false);
        }
    }
}
