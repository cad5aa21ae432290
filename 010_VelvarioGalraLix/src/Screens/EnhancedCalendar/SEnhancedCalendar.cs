/*
 * Hosts the enhanced calendar as a WebView2 page inside a screen control and hands calendar work
 * to an EnhancedCalendarViewController, which InitializeWebView creates with this screen as its
 * driver. Screen commands such as insert, delete, notes, go to, styles, timescale and refresh read
 * the selection and calendar settings from Global.app.mFile.EnhancedCalendarDefinition and pass
 * the results to the controller. A loading panel covers the web view while a page navigates.
 * Printing uses the web view's print UI and the controller's PNG and PDF export, and the
 * IPrintable page members return fixed values. Most overrides use Controller without a null check,
 * so InitializeWebView must run before them.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Velvario.Reports.ReportDesigner.Models;
using ValdeTra.Mpp;
using Velvario.EnhancedCalendarView.Web;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens.Calendar;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.Utils;
using Velvario.PrintEngine;
using System.Linq;
using Microsoft.Web.WebView2.Core;
using Task = System.Threading.Tasks.Task;
using System.IO;

namespace Velvario.GalraLix.src.Screens.EnhancedCalendar
{
    public class SEnhancedCalendar : Velvario.GalraLix.Screens.ScreenControl, IPrintable, IApplicationEnhancedCalendarDriver
    {
        /// <summary>
        /// Null until InitializeWebView first runs.
        /// </summary>
        public EnhancedCalendarViewController Controller;
        /// <summary>
        /// Start date passed from InsertNewTask to InsertNewItem; null means the add-task dialog
        /// gets no preset date.
        /// </summary>
        private DateTime? _insertTaskStartDate;

        private System.ComponentModel.IContainer components;
        private Velvario.GalraLix.Screens.EnhancedCalendar.WebView.EnhancedCalendarWebView enhancedCalendarWebView;
        private TalvaDor.HPictureBox pbLoading;
        private TalvaDor.HPanelDoubleBuffer panelLoading;

        /// <summary>
        /// The loading handlers are hooked here, before any navigation, so the first
        /// NavigationStarting already shows the panel.
        /// </summary>
        public SEnhancedCalendar()
        {
            InitializeComponent();

            Load += SEnhancedCalendar_Load;

            enhancedCalendarWebView.CoreWebView2InitializationCompleted += EnhancedCalendarWebView_CoreWebView2InitializationCompleted;
            enhancedCalendarWebView.NavigationStarting += EnhancedCalendarWebView_NavigationStarting;
            enhancedCalendarWebView.NavigationCompleted += EnhancedCalendarWebView_NavigationCompleted;
            SetOptions();
        }

        /// <summary>
        /// The first call creates the controller and links the web view back to this screen. Later
        /// calls only refresh resources, so the same controller and web view binding are kept.
        /// </summary>
        public override void InitializeWebView()
        {
            HTrack.TrackEvent(HTrack.Events.HPP_EC_OpenCalendar);
            if (Controller == null)
            {
                Controller = new EnhancedCalendarViewController(this, enhancedCalendarWebView);
                enhancedCalendarWebView.EnhancedCalendar = this;
            }
            else
            {
                Controller.RefreshResources();
            }
        }

        private void EnhancedCalendarWebView_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            HideLoading();
        }

        private void EnhancedCalendarWebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            HideLoading();
        }

        private void EnhancedCalendarWebView_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            ShowLoading();
        }

        /// <summary>
        /// Covers the case where the WebView2 core was already ready when the control loaded, so
        /// the loading panel is hidden here.
        /// </summary>
        private void SEnhancedCalendar_Load(object sender, EventArgs e)
        {
            if (enhancedCalendarWebView.CoreWebView2 != null)
            {
                HideLoading();
            }
        }

        public MPPFile GetProjectFile() => Global.app.mFile;

        /// <summary>
        /// Lowercases the app's short language code and remaps four codes, so "CZ" becomes "cz" and
        /// then "cs". Any other code passes through lowercased, so "DE" becomes "de".
        /// </summary>
        public string GetGlobalLanguage() => Global.lang.ShortLanguage.ToLowerInvariant() switch
        {
            "cz" => "cs",
            "jp" => "ja",
            "se" => "sv",
            "cn" => "zh-cn",
            var other => other
        };

        /// <summary>
        /// The date is stored first because InsertNewItem, the shared insert path, reads it from
        /// the field.
        /// </summary>
        public void InsertNewTask(DateTime start)
        {
            _insertTaskStartDate = start;
            InsertNewItem();
        }

        /// <summary>
        /// Returns the same task reference after the modal dialog closes. A null task skips the
        /// dialog and returns null.
        /// </summary>
        public ValdeTra.Mpp.Task ShowTaskInfoDialog(ValdeTra.Mpp.Task task)
        {
            if (task != null)
            {
                var taskInfo = new TaskInfo(task);
                taskInfo.ShowDialog();
            }

            return task;
        }

        #region Print implementation of the item

        /// <summary>
        /// Fixed answers: one page, no page is ever blank, and the page methods do nothing.
        /// Printing goes through ShowPrintUi instead.
        /// </summary>
        public bool HasDataToPrint => true;

        public int NumberOfPages => 1;
        public int NumberOfRows => 1;
        public int NumberOfColumns => 1;

        /// <summary>
        /// Reads the printer's default page settings again on every access.
        /// </summary>
        PageSettings IPrintable.PageSettings => PageSettings.GetPrinterSettings().DefaultPageSettings;

        public bool IsPageBlank(int index) => false;

        public void PrintEnd()
        {
        }

        public void PrintPage(PrintPageEventArgs e, int index, bool isActualPrinting = false)
        {
        }

        public void PrintStart(RectangleF UsefullPageSize)
        {
        }

        public void ResetPagesCounters()
        {
        }

        public void SetPageIsBlank(int index) { }
        string IPrintable.Name => Name;

        #endregion

        /// <summary>
        /// True only when the controller's calendar data holds at least one task.
        /// </summary>
        public override bool HasPrintData() => Controller.EnhancedCalendarData.Tasks.Count() > 0;

        /// <summary>
        /// Opens WebView2's own print dialog for the rendered page. OpenPrintPreview uses the same
        /// path.
        /// </summary>
        public void ShowPrintUi()
        {
            HTrack.TrackEvent(HTrack.Events.HPP_EC_Print);
            enhancedCalendarWebView.CoreWebView2.ShowPrintUI();
        }

        public void OpenPrintPreview()
        {
            ShowPrintUi();
        }

        public string GetPaperName()
        {
            return Controller.ExportPaperSize.Name;
        }

        /// <param name="paperSize">The paper size settings of the printer, where 100 represents a dimension of one inch.</param>
        public void SetPaperSize(System.Drawing.Printing.PaperSize paperSize)
        {
            // PaperSize.Height is expressed in hundredths of an inch (so 100 is 1 inch)
            var width = (double)paperSize.Width / 100;
            var height = (double)paperSize.Height / 100;
            // Example: a width of 827 and a height of 1169 become 8.27 by 11.69 inches, and the
            // printer's paper name is kept.
            Controller.ExportPaperSize = new Velvario.Reports.ReportDesigner.Models.PaperSize(paperSize.PaperName, width, height);
        }

        /// <summary>
        /// Copies the landscape flag of the printer's default page settings to the controller.
        /// </summary>
        public void OnPageOrientationChanged()
        {
            var landscape = PageSettings.GetPrinterSettings().DefaultPageSettings.Landscape;
            Controller.ExportPaperIsLandscape = landscape;
        }

        /// <summary>
        /// Declares which shared screen commands apply to this view. Filtering is on, but
        /// auto-filter is off.
        /// </summary>
        protected override void SetOptions()
        {
            CanGoTo = true;
            HasTimescale = true;
            HasZoom = true;
            HasSort = true;
            CanFilter = true;
            CanAutoFilter = false;
            CanPrint = true;
            CanViewTaskInformation = true;
            CanViewTaskNotes = true;
            CanInsertNewTask = true;
            CanDeleteTask = true;
            CanShowTextStyles = true;
            CanShowCriticalPath = true;
            CanShowTimescaleDialog = true;

            // This later assignment wins, so zoom ends up disabled even though it is enabled
            // above.
            HasZoom = false;
        }

        /// <summary>
        /// The panel and the web view both fill the control, and this pair of methods keeps exactly
        /// one of them visible.
        /// </summary>
        private void ShowLoading()
        {
            panelLoading.Visible = true;
            enhancedCalendarWebView.Visible = false;
        }

        private void HideLoading()
        {
            panelLoading.Visible = false;
            enhancedCalendarWebView.Visible = true;
        }

        /// <summary>
        /// Reapplies the view's filtered task list and filter name after activation, so the
        /// calendar shows the current filter.
        /// </summary>
        public override void ActionsAfterActivated()
        {
            base.ActionsAfterActivated();
            Controller.ApplyFilter(View.AllFiltredTasks, View.FilterName);
        }

        /// <summary>
        /// Does nothing in project viewer mode. Otherwise it opens the add dialog with any date
        /// left by InsertNewTask and inserts a task only if the dialog created one. It then clears
        /// the date so the next insert starts without it.
        /// </summary>
        public override void InsertNewItem()
        {
            if (!Global.IsProjectViewer)
            {
                var addTaskDialog = new EnhancedCalendarAddTaskDialog(this, _insertTaskStartDate);
                addTaskDialog.ShowDialog();

                if (addTaskDialog.NewTask != null) Controller.InsertTask(addTaskDialog.NewTask);
                _insertTaskStartDate = null;
            }
        }

        /// <summary>
        /// A SelectedEvent of -1 means no event is selected; in that case nothing is deleted and
        /// false is returned.
        /// </summary>
        public override bool DeleteItem()
        {
            if (Global.app.mFile.EnhancedCalendarDefinition.SelectedEvent != -1)
                return Controller.DeleteTask();
            return false;
        }

        public override void TaskInformation()
        {
            if (Global.app.mFile.EnhancedCalendarDefinition.SelectedEvent != -1)
            {
                Controller.Web_OnTaskInfo(Global.app.mFile.EnhancedCalendarDefinition.SelectedEvent);
            }
        }

        /// <summary>
        /// Looks the task up by ID. A summary task moves the calendar to its start date instead of
        /// to its ID.
        /// </summary>
        public override void GoToID(object mObject, int mID)
        {
            var task = Global.app.mFile.getTaskByID(mID);
            if (!task.Summary)
            {
                Controller.GoTo(mID);
            }
            else
            {
                GoToDate(task.Start.Date);
            }
        }

        public override void GoToDate(DateTime mDate)
        {
            Controller.GoTo(mDate);
        }

        /// <summary>
        /// The project is marked as changed only when the dialog returns OK and its styles are sent
        /// to the controller.
        /// </summary>
        public override void SetTextStyles()
        {
            var frm = new EnhancedCalendarTextStylesDialog(View, Global.app.mFile.EnhancedCalendarDefinition.Styles);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Controller.SetTaskStyles(frm.TextStyles);
                Global.app.changesWereMade = true;
            }
        }

        /// <summary>
        /// Finds the selected task by ID among all the view's tasks and opens its task info on the
        /// notes page. After the dialog closes, it passes that task to the controller.
        /// </summary>
        public override void TaskNotes()
        {
            if (Global.app.mFile.EnhancedCalendarDefinition.SelectedEvent != -1)
            {
                ValdeTra.Mpp.Task selectedTask = View.AllTasks.Cast<ValdeTra.Mpp.Task>().ToList().Cast<ValdeTra.Mpp.Task>().ToList().FirstOrDefault(t => t.ID == Global.app.mFile.EnhancedCalendarDefinition.SelectedEvent);
                using (var taskInfoScreen = new TaskInfo(selectedTask, TaskInfoEnum.Notes))
                {
                    taskInfoScreen.ShowDialog();
                }
                Controller.OnTaskInfo(selectedTask.ID, selectedTask);
            }
        }

        public override void ShowCriticalPath()
        {
            Controller.ShowCriticalPath();
        }

        /// <summary>
        /// Finds the calendar whose name matches the one saved in the definition and opens the
        /// timescale dialog with it and the project calendar. The controller changes calendar only
        /// when the chosen unique ID differs from the current one.
        /// </summary>
        public override void ShowTimescale()
        {
            MPPFile mpp = GetProjectFile();

            var cal = mpp.Calendars.Cast<ValdeTra.Mpp.MPXCalendar>().ToList().Cast<ValdeTra.Mpp.MPXCalendar>().ToList().FirstOrDefault(cal => cal.Name == Global.app.mFile.EnhancedCalendarDefinition.CalendarName);

            var calendarTImescale = new CalendarTimescale(mpp.Calendars, mpp.GetProjectCalendar().UniqueID, cal.UniqueID);
            if (calendarTImescale.ShowDialog() == DialogResult.OK)
            {
                if (calendarTImescale.SelectedCalendar != cal.UniqueID)
                {
                    cal = mpp.getCalendarByUniqueID(calendarTImescale.SelectedCalendar);
                    Controller.ChangeCalendar(cal);
                }
            }
        }

        /// <summary>
        /// Explicit interface members that pass undo and redo to the main application.
        /// </summary>
        void IApplicationEnhancedCalendarDriver.Undo()
        {
            Global.app.Undo();
        }

        void IApplicationEnhancedCalendarDriver.Redo()
        {
            Global.app.Redo();
        }

        /// <summary>
        /// Saving goes through the application's SaveQat.
        /// </summary>
        public void Save()
        {
            Global.app.SaveQat();
        }

        public void Open()
        {
            Global.app.Open();
        }

        public void Print()
        {
            Global.app.Print();
        }

        public bool IsViewEditable()
        {
            return !Global.IsProjectViewer;
        }

        /// <summary>
        /// The filter name "All Tasks" uses the unfiltered task list, and any other name uses the
        /// filtered list. After that, resources are refreshed and the project calendar is passed to
        /// ChangeCalendar.
        /// </summary>
        public override void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            if (View.FilterName != "All Tasks")
            {
                Controller.ApplyFilter(View.AllFiltredTasks, View.FilterName);
            }
            else
            {
                Controller.ApplyFilter(View.AllTasks, View.FilterName);
            }

            Controller.RefreshResources();
            Controller.ChangeCalendar(GetProjectFile().GetProjectCalendar());
        }

        /// <summary>
        /// An empty file name returns before the side view is touched. Otherwise the side view is
        /// toggled on for the export and off afterwards, and the exported stream is written to a
        /// file that is created or overwritten. fullsize is passed through to the controller.
        /// </summary>
        public async Task ExportToPNG(string filename, bool fullsize = true)
        {
            HTrack.TrackEvent(HTrack.Events.HPP_EC_ExportPng);
            if (string.IsNullOrEmpty(filename)) return;
            Controller.ToggleSideView(true);
            using(var stream = await Controller.ExportToPng(fullsize))
            using (var file = new FileStream(filename, FileMode.Create))
            {
                stream.CopyTo(file);
            }
            Controller.ToggleSideView(false);
        }

        /// <summary>
        /// Same flow as the PNG export, but using the controller's PDF stream.
        /// </summary>
        public async Task ExportToPDF(string filename)
        {
            HTrack.TrackEvent(HTrack.Events.HPP_EC_ExportPdf);
            if (string.IsNullOrEmpty(filename)) return;
            Controller.ToggleSideView(true);
            using (var stream = await Controller.ExportToPdf())
            using (var file = new FileStream(filename, FileMode.Create))
            {
                stream.CopyTo(file);
            }
            Controller.ToggleSideView(false);
        }

        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the web view and the loading panel both dock to fill the 600 by 400
        /// control, and the loading picture is centered inside the panel.
        /// </summary>
        private void InitializeComponent()
        {
            enhancedCalendarWebView = new Velvario.GalraLix.Screens.EnhancedCalendar.WebView.EnhancedCalendarWebView();
            pbLoading = new TalvaDor.HPictureBox();
            panelLoading = new TalvaDor.HPanelDoubleBuffer();
            ((System.ComponentModel.ISupportInitialize)enhancedCalendarWebView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbLoading).BeginInit();
            panelLoading.SuspendLayout();
            // 
            // enhancedCalendarWebView
            // 
            enhancedCalendarWebView.AllowExternalDrop = false;
            enhancedCalendarWebView.CreationProperties = null;
            enhancedCalendarWebView.DefaultBackgroundColor = Color.White;
            enhancedCalendarWebView.Dock = DockStyle.Fill;
            enhancedCalendarWebView.Location = new Point(0, 0);
            enhancedCalendarWebView.Name = "enhancedCalendarWebView";
            enhancedCalendarWebView.Size = new Size(600, 400);
            enhancedCalendarWebView.TabIndex = 0;
            enhancedCalendarWebView.ZoomFactor = 1D;
            // 
            // pbLoading
            // 
            pbLoading.Dock = DockStyle.Fill;
            pbLoading.Image = Velvario.GalraLix.Properties.Resources.loading;
            pbLoading.Location = new Point(0, 0);
            pbLoading.Name = "pbLoading";
            pbLoading.Size = new Size(600, 400);
            pbLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            pbLoading.TabIndex = 1;
            pbLoading.TabStop = false;
            // 
            // panelLoading
            // 
            panelLoading.BackColor = Color.White;
            panelLoading.Controls.Add(pbLoading);
            panelLoading.Dock = DockStyle.Fill;
            panelLoading.Location = new Point(0, 0);
            panelLoading.Name = "panelLoading";
            panelLoading.Size = new Size(600, 400);
            panelLoading.TabIndex = 2;
            // 
            // SEnhancedCalendar
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(enhancedCalendarWebView);
            Controls.Add(panelLoading);
            Name = "SEnhancedCalendar";
            Size = new Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)enhancedCalendarWebView).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbLoading).EndInit();
            panelLoading.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
