/*
 * Shows a modal Add Task form that collects a name, a start and a finish for a new task and
 * appends that task to the active view. The constructor takes the current file from Global.app,
 * localizes the captions, and seeds both date pickers with the given day (or today) joined to the
 * file's default start and end times. On OK the task is inserted at the end of the view's task
 * list and its fields are set with undo registration paused. The result is left in NewTask, which
 * stays null when the form is closed any other way.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms
{
    public partial class EnhancedCalendarAddTaskDialog : Form
    {
        private readonly Velvario.GalraLix.Screens.ScreenControl mActiveView;
        private ValdeTra.Mpp.MPPFile mFile; // the one being displayed
        /// <summary>
        /// Null until OK is pressed, so after the dialog closes callers can test it to see whether
        /// a task was created.
        /// </summary>
        public ValdeTra.Mpp.Task NewTask;
        private DateTime? startDate;

        public EnhancedCalendarAddTaskDialog(Velvario.GalraLix.Screens.ScreenControl activeView, DateTime? start = null)
        {
            InitializeComponent();
            mFile = Global.app.mFile;
            mActiveView = activeView;
            SetLanguage();
            // Must be stored before InitializeDatePickers runs, because that method reads it to
            // choose the day.
            startDate = start;
            InitializeDatePickers();
            NewTask = null;
        }
        private void InitializeDatePickers()
        {
            String dateFormatAsString = Global.app.mFile.OptionsViewDate.Patterns[Global.app.mFile.OptionsViewDate.Default].ToString();

            startPicker.MppFile = finishPicker.MppFile = Global.app.mFile;

            startPicker.IsTimeEditorAllowed = finishPicker.IsTimeEditorAllowed = true;
            startPicker.IsMonthForSelectedDateTimeDisplayed = finishPicker.IsMonthForSelectedDateTimeDisplayed = true;
            startPicker.IsMonthChangedIfCurrentLabelIsInOtherMonth = finishPicker.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            startPicker.IsDateTimeSet = finishPicker.IsDateTimeSet = false;
            startPicker.Format = finishPicker.Format = dateFormatAsString;
            startPicker.Margin = finishPicker.Margin = new System.Windows.Forms.Padding(0);
            startPicker.SelectionStart = finishPicker.SelectionStart = 0;
            startPicker.CloseToolStripOnClick = finishPicker.CloseToolStripOnClick = true;
            DateTime start = Global.app.mFile.DateTimeSettings.DefaultStartTimeAsDate;
            if (startDate != null)
            {
                // Only the calendar day of startDate is kept, and the time comes from the file's
                // default start time; for example, 12 March 15:40 with a default start of 08:00
                // becomes 12 March 08:00.
                DateTime convertedStart = new DateTime(((DateTime)startDate).Year, ((DateTime)startDate).Month, ((DateTime)startDate).Day, start.Hour, start.Minute, start.Second, start.Millisecond);
                startPicker.DateTime = convertedStart;
            }
            else
            {
                DateTime convertedStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, start.Hour, start.Minute, start.Second, start.Millisecond);
                startPicker.DateTime = convertedStart;
            }
            DateTime finish = Global.app.mFile.DateTimeSettings.DefaultEndTimeAsDate;
            if (startDate != null)
            {
                // Uses the same day as the start picker with the default end time, so both pickers
                // open on one day.
                DateTime convertedFinish = new DateTime(((DateTime)startDate).Year, ((DateTime)startDate).Month, ((DateTime)startDate).Day, finish.Hour, finish.Minute, finish.Second, finish.Millisecond);
                finishPicker.DateTime = convertedFinish;
            }
            else
            {
                DateTime convertedFinish = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, finish.Hour, finish.Minute, finish.Second, finish.Millisecond);
                finishPicker.DateTime = convertedFinish;
            }
        }
        private void SetLanguage()
        {
            nameLabel.Text = mFile.Lang.ValueForKey("kProjectsExplorer_Name");
            startLabel.Text = mFile.Lang.ValueForKey("kTaskFieldColumn_Start");
            finishLabel.Text = mFile.Lang.ValueForKey("kTaskFieldColumn_Finish");
            oKButton.Text = Global.app.Lang.ValueForKey("kOK");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");
            this.Text = mFile.Lang.ValueForKey("kIOSAddTask");
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Passing AllTasks.Count as the position places the new task after every existing
            // task.
            NewTask = mActiveView.View.InsertTask(mActiveView.View.AllTasks.Count);
            // The earlier pause state is saved here and restored after the edits, so a pause set
            // by an outer caller is not cleared.
            var isRegistering = mFile.undoManager.IsRegisteringPaused;
            mFile.undoManager.IsRegisteringPaused = true;
            // Only a truly empty box gets the placeholder name; text made only of spaces is kept
            // as typed.
            if (nameTextBox.Text.Length == 0)
                NewTask.SetField(14/*Name*/, "<New Task>");
            else
                NewTask.SetField(14/*Name*/, nameTextBox.Text);
            // If setting a date throws, the error is shown and the task keeps the fields already
            // set, and the dialog still closes with NewTask assigned.
            try
            {
                NewTask.SetField(35/*Start*/, startPicker.GetRightDateValue());
                NewTask.SetField(36 /*Finish*/, finishPicker.GetRightDateValue());
            }
            catch (Exception exc)
            {
                TalvaDor.HMessageBox.Show(this,
                    exc.Message, Global.app.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            mFile.undoManager.IsRegisteringPaused = isRegistering;
            Close();
        }
    }
}
