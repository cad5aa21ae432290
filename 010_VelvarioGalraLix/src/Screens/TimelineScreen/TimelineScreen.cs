/*
 * Hosts the timeline web page in a LocalPageWebView and acts as the IApplicationDriver that the
 * TimelineViewController calls back into. The constructor only builds the browser, which stays
 * hidden until it has started. The first InitializeWebView creates the controller and opens the
 * page, and later calls only refresh it. The timeline definition is cached for the open file, and
 * is rebuilt as one empty bar whenever Global.app.mFile changes. Dialog results are handed back to
 * the controller, and every change made from the page or a dialog sets Global.app.changesWereMade.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;
using Velvario.GalraLix.Forms;
using Velvario.Views.Timeline;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.src.Data;
using Velvario.Views.Timeline.TimelineView;
using Velvario.Views.Timeline.TimelineView.TextStyles;

namespace Velvario.GalraLix.Screens.TimelineScreen
{
    /// <summary>
    /// The timeline view: the timeline page in a browser, driven by the timeline controller. The
    /// screen answers the controller's requests for the project, its timeline definition,
    /// dialogs and inserts.
    /// </summary>
    public class TimelineScreen : ScreenControl, IApplicationDriver
    {
        private readonly LocalPageWebView timelineWebView;
        /// <summary>
        /// Holds only for the file in definitionFile; only one definition is kept, so switching to
        /// another project and back starts a fresh one.
        /// </summary>
        private TimelineDefinition timelineDefinition;
        private MPPFile definitionFile;

        public TimelineViewController Controller { get; private set; }

        /// <summary>
        /// Set by the page while an element whose text can take a font is not selected.
        /// </summary>
        public bool FontControllerDisabled { get; private set; }

        public TimelineScreen()
        {
            Name = "TimelineScreen";
            // The user data folder name becomes WebView_Timeline_N under the temp folder, where N
            // is the count of processes with this exe name plus one, so each running copy gets its
            // own browser profile.
            timelineWebView = new LocalPageWebView(TimelineViewController.WebAppUrl, typeof(TimelineViewController).Assembly,
                "Velvario.Views.Timeline.Web", "WebView_Timeline");
            timelineWebView.Dock = DockStyle.Fill;
            timelineWebView.DefaultBackgroundColor = Color.White;
            Controls.Add(timelineWebView);
        }

        public override void InitializeWebView()
        {
            // RefreshScreen does nothing until this has run once, because Controller stays null.
            if (Controller == null)
            {
                Controller = new TimelineViewController(this, timelineWebView);
                Controller.OnOpenTimelineScreen();
            }
            else
            {
                Controller.Refresh();
            }
        }

        public override void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            // Both arguments are ignored: the page is redrawn by the controller from the project
            // as it is now.
            Controller?.Refresh();
        }

        #region IApplicationDriver

        public MPPFile GetProjectFile()
        {
            return Global.app.mFile;
        }

        /// <summary>
        /// Each open project starts with a timeline of one empty bar.
        /// </summary>
        public TimelineDefinition GetTimelineDefinition()
        {
            // Comparing the file objects catches a newly opened project; for example, opening file
            // B after A discards A's definition, even one that was set through
            // SetTimelineDefinition.
            if (timelineDefinition == null || definitionFile != Global.app.mFile)
            {
                timelineDefinition = new TimelineDefinition { TimelineBars = { new TimelineBarDefinition() } };
                definitionFile = Global.app.mFile;
            }
            return timelineDefinition;
        }

        public TimelineRegionalSettings GetRegionalSettings()
        {
            // Null while no project is open.
            return Global.app.mFile?.GetRegionalSettings();
        }

        public void SetTimelineDefinition(TimelineDefinition timelineDefinition)
        {
            this.timelineDefinition = timelineDefinition;
            // Recording the file here keeps the next GetTimelineDefinition from replacing the
            // definition just stored.
            definitionFile = Global.app.mFile;
            Global.app.changesWereMade = true;
        }

        public void ShowTaskInfoDialogForTask(int taskUniqueId)
        {
            ShowTaskInfo(taskUniqueId, TaskInfoEnum.General);
        }

        public void ShowTaskNotesDialogForTask(int taskUniqueId)
        {
            ShowTaskInfo(taskUniqueId, TaskInfoEnum.Notes);
        }

        private void ShowTaskInfo(int taskUniqueId, TaskInfoEnum tab)
        {
            // An unknown unique ID shows nothing and skips the refresh.
            Task task = Global.app.mFile.getTaskByUniqueID(taskUniqueId);
            if (task == null)
            {
                return;
            }
            using (TaskInfo taskInfo = new TaskInfo(task, tab))
            {
                taskInfo.ShowDialog();
            }
            // The refresh runs whatever the dialog returned, so edits made in it reach the page.
            Controller.Refresh();
        }

        /// <summary>
        /// The dialog lists the timeline's kinds of text with their styles from the definition, All
        /// first; the style of the kind chosen on OK is written to the definition.
        /// </summary>
        public void ShowTextStylesDialog()
        {
            // Overwrites the view's text styles with those built from the definition before the
            // dialog reads them from View.
            View.TextStyles = FormatHelper.CreateTextStyleDictionaryBasedOnDefinitionStyles(GetTimelineDefinition()).Values.ToArray();
            using (TextStylesDialog textStylesDialog = new TextStylesDialog(View))
            {
                if (textStylesDialog.ShowDialog() == DialogResult.OK)
                {
                    Global.app.changesWereMade = true;
                    Controller.UpdateDefinitionDefaultStyle(textStylesDialog.CurrentTextStyle, textStylesDialog.GetItemToChange());
                }
            }
        }

        /// <summary>
        /// Lists the project's tasks with those on the timeline checked; the checked ones make the
        /// timeline's tasks.
        /// </summary>
        public void ShowAddExistingTasksDialog()
        {
            // The list box rows are added in this list's order, so a checked index maps straight
            // back to tasks[index].
            List<Task> tasks = Global.app.mFile.GetAllTasks().Cast<Task>().Where(t => !t.IsNull && t.UniqueID != 0).ToList();
            using (Form dialog = new Form())
            using (CheckedListBox list = new CheckedListBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                dialog.Text = Global.lang.ValueForKey("kView_Timeline");
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ClientSize = new Size(360, 420);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MinimizeBox = dialog.MaximizeBox = false;
                list.SetBounds(10, 10, 340, 360);
                list.CheckOnClick = true;
                foreach (Task task in tasks)
                {
                    // A task with no name is shown as an empty row rather than passing null to the
                    // list.
                    list.Items.Add(task.Name ?? "", Controller.CheckIfTaskAddedToTimeline(task.UniqueID));
                }
                ok.Text = Global.lang.ValueForKey("kOK");
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(194, 384, 75, 25);
                cancel.Text = Global.lang.ValueForKey("kCancel");
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(275, 384, 75, 25);
                dialog.Controls.AddRange(new Control[] { list, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                // Cancel or closing the window leaves the timeline and the change flag untouched.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The controller takes the library's ArrayList type, not
                // System.Collections.ArrayList.
                ValdeTra.Support.Collections.ArrayList checkedTasks = new ValdeTra.Support.Collections.ArrayList();
                foreach (int index in list.CheckedIndices)
                {
                    checkedTasks.Add(tasks[index]);
                }
                Controller.AddExistingTasksToTimelineDialogAction(checkedTasks);
                Global.app.changesWereMade = true;
            }
        }

        public void InsertNewTimelineTask()
        {
            InsertNewTimelineItem(TimelineViewController.TaskType.TaskBar);
        }

        public void InsertNewTimelineCallout()
        {
            InsertNewTimelineItem(TimelineViewController.TaskType.Callout);
        }

        public void InsertNewTimelineMilestone()
        {
            InsertNewTimelineItem(TimelineViewController.TaskType.Milestone);
        }

        /// <summary>
        /// Adds a task at the end of the project and puts it on the timeline; a milestone is a task
        /// with the milestone flag.
        /// </summary>
        private void InsertNewTimelineItem(TimelineViewController.TaskType taskType)
        {
            // On a protected project the warning is shown and nothing is inserted.
            if (Global.app.ShowProjectIsProtectedWarning())
            {
                return;
            }
            // Inserting at AllTasks.Count puts the task after the last task the view shows.
            Task task = View.InsertTask(View.AllTasks.Count);
            if (taskType == TimelineViewController.TaskType.Milestone)
            {
                task.Milestone.Bool = true;
            }
            Controller.AddNewTasksToTimeline(new List<Task> { task }, taskType);
            Global.app.changesWereMade = true;
        }

        /// <summary>
        /// The bytes are read as an encoded image, and the stream and image are disposed once the
        /// image is set on the clipboard.
        /// </summary>
        public void CopyImageToClipboard(byte[] base64ImageData)
        {
            using (MemoryStream stream = new MemoryStream(base64ImageData))
            using (Image image = Image.FromStream(stream))
            {
                Clipboard.SetImage(image);
            }
        }

        public void SetFontControllerState(bool disable = false)
        {
            // Calling this with no argument turns the font controls back on.
            FontControllerDisabled = disable;
        }

        /// <summary>
        /// An edit made on the page changes the project.
        /// </summary>
        public void RegisterTimelineEditingAction(TimelineDataExtractor.TimelineTrackingActions timelineEditingAction)
        {
            // The kind of action is not looked at; every edit reported by the page marks the
            // project changed.
            Global.app.changesWereMade = true;
        }

        public void ShowDateRangeDialog()
        {
            // Reuses the main form's date range command, passing this screen as the sender.
            Global.app.buttonItemDateRange_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Undo and Redo are reachable only through the interface and run the main form's history,
        /// not a timeline-only one.
        /// </summary>
        void IApplicationDriver.Undo()
        {
            Global.app.Undo();
        }

        void IApplicationDriver.Redo()
        {
            Global.app.Redo();
        }

        #endregion
    }
}
