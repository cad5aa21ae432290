/*
 * Edits the work weeks of one calendar in a grid panel, which is handed the calendar and this form
 * once the controls exist. The month calendar allows up to 366 days to be selected. GetStartDate
 * and GetFinishDate expose the first and last of those days with the time of day dropped. Options
 * opens the options dialog modally over this one. OK only closes the dialog, and there is no
 * Cancel to undo anything.
 */
using System;
using System.Windows.Forms;
using TalvaDor;
using Velvario.GalraLix.Controls.GridPanel;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Forms
{
    /// <summary>
    /// The work weeks of a calendar. The grid writes each edit to the calendar as it is made; a
    /// new work week takes the dates selected in the month calendar. Options opens the project
    /// options on the schedule tab.
    /// </summary>
    public class ChangeWorkingTime : Form
    {
        /// <summary>
        /// Used here only for the calendar name in the heading; the grid gets its own reference in
        /// the constructor.
        /// </summary>
        private readonly MPXCalendar m_Calendar;

        private HLabel labelCalendar;
        private MonthCalendar monthCalendar;
        private HLabel labelWorkWeeks;
        private GridPanelWorkWeeks gridPanelWorkWeeks;
        private HButton buttonOptions;
        private HButton buttonOK;

        public ChangeWorkingTime(MPXCalendar calendar)
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            m_Calendar = calendar;
            InitializeComponent();
            SetLanguage();
            // Must follow InitializeComponent, which creates the grid, and SetLanguage; the grid
            // receives the calendar it edits and this form.
            gridPanelWorkWeeks.Initialize(calendar, this, true);
        }

        private void SetLanguage()
        {
            Text = Global.lang.ValueForKey("kChangeWorkingTime");
            // The name is appended after a space, so a calendar named Standard gives "For
            // calendar: Standard" when the key yields "For calendar:".
            labelCalendar.Text = Global.lang.ValueForKey("kChangeWorkingTime_ForCalendar") + " " + m_Calendar.Name;
            labelWorkWeeks.Text = Global.lang.ValueForKey("kChangeWorkingTime_WorkWeeks");
            buttonOptions.Text = Global.lang.ValueForKey("kChangeWorkingTime_Options");
            buttonOK.Text = Global.lang.ValueForKey("kOK");
        }

        /// <summary>
        /// Hides Options, for when the dialog is opened from the options themselves.
        /// </summary>
        public void HideOptionsButton()
        {
            buttonOptions.Visible = false;
        }

        /// <summary>
        /// The first day selected in the month calendar.
        /// </summary>
        public DateTime? GetStartDate()
        {
            // SelectionStart always holds a date, so this nullable result is never null. A drag
            // over seven days gives a start on the first of them and, through GetFinishDate, a
            // finish six days later.
            return monthCalendar.SelectionStart.Date;
        }

        /// <summary>
        /// The last day selected in the month calendar.
        /// </summary>
        public DateTime? GetFinishDate()
        {
            return monthCalendar.SelectionEnd.Date;
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            // The options dialog gets the main window's file and recent files and opens on the
            // schedule tab; the using block disposes it after ShowDialog returns.
            using (OptionsDialog options = new OptionsDialog(Global.app.mFile, Global.app.recFiles, OptionsDialog.Tab.SCHEDULE))
            {
                options.ShowDialog(this);
            }
        }

        private void InitializeComponent()
        {
            labelCalendar = new HLabel();
            monthCalendar = new MonthCalendar();
            labelWorkWeeks = new HLabel();
            gridPanelWorkWeeks = new GridPanelWorkWeeks();
            buttonOptions = new HButton();
            buttonOK = new HButton();
            SuspendLayout();
            // 
            // labelCalendar
            // 
            labelCalendar.AutoSize = true;
            labelCalendar.Location = new System.Drawing.Point(12, 12);
            labelCalendar.Name = "labelCalendar";
            labelCalendar.Text = "For calendar:";
            // 
            // monthCalendar
            // 
            monthCalendar.Location = new System.Drawing.Point(12, 36);
            monthCalendar.MaxSelectionCount = 366;
            monthCalendar.Name = "monthCalendar";
            monthCalendar.TabIndex = 0;
            // 
            // labelWorkWeeks
            // 
            labelWorkWeeks.AutoSize = true;
            labelWorkWeeks.Location = new System.Drawing.Point(12, 210);
            labelWorkWeeks.Name = "labelWorkWeeks";
            labelWorkWeeks.Text = "Work Weeks";
            // 
            // gridPanelWorkWeeks
            // 
            gridPanelWorkWeeks.Location = new System.Drawing.Point(12, 232);
            gridPanelWorkWeeks.Name = "gridPanelWorkWeeks";
            gridPanelWorkWeeks.Size = new System.Drawing.Size(470, 200);
            gridPanelWorkWeeks.TabIndex = 1;
            // 
            // buttonOptions
            // 
            buttonOptions.Location = new System.Drawing.Point(12, 444);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.Size = new System.Drawing.Size(75, 23);
            buttonOptions.TabIndex = 2;
            buttonOptions.Text = "Options...";
            buttonOptions.Click += new EventHandler(buttonOptions_Click);
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(407, 444);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            // 
            // ChangeWorkingTime
            // 
            ClientSize = new System.Drawing.Size(494, 479);
            Controls.Add(labelCalendar);
            Controls.Add(monthCalendar);
            Controls.Add(labelWorkWeeks);
            Controls.Add(gridPanelWorkWeeks);
            Controls.Add(buttonOptions);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangeWorkingTime";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Working Time";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
