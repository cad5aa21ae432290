/*
 * Builds a modal dialog that edits a working copy of a chart timescale: units, date format, count,
 * start and finish. The constructor fills the controls, and because the selection handlers are
 * attached before the initial values are set, setting the units index also fills the date-format
 * list before the saved format is looked up. The controls' change handlers write straight into the
 * working copy, while start and finish are written only on OK and only if the user edited them.
 * ShowChartTimescaleDialog returns that copy on OK and the caller's original instance otherwise.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using TalvaDor;

namespace Velvario.GalraLix.src.Forms.VisualReports {
    public partial class ChartTimescaleDialog : Form {
        #region Private Variables

        /// <summary>
        /// Supplies the language strings, date patterns, project start and finish fallbacks, and
        /// calendar settings used throughout the dialog.
        /// </summary>
        private readonly MPPFile _ProjectFile;
        /// <summary>
        /// Set only by user edits of the start picker, because its handler is attached after the
        /// initial date is assigned; this keeps an unset Start from being replaced by the project
        /// start date on OK.
        /// </summary>
        private bool _StartDateChanged;
        private bool _FinishDateChanged;

        #endregion

        #region constructor

        /// <summary>
        /// Private so callers go through ShowChartTimescaleDialog, which owns and disposes the
        /// instance.
        /// </summary>
        private ChartTimescaleDialog(MPPFile projectFile, ChartTimescale chartTimescale) {
            this.Load += (s, e) => ValdeTra.src.support.Tracking.Tracking.Track_DialogOpened(this.GetType().Name);
            InitializeComponent();

            _ProjectFile = projectFile;
            // Edits go to a new ChartTimescale built from the argument, so the caller's object
            // stays as it was when the dialog is cancelled.
            ChartTimescale = new ChartTimescale(chartTimescale);

            SetLanguage();
            // Must run before SetInitialValues: setting cbUnits.SelectedIndex there relies on
            // CbUnits_SelectedIndexChanged to fill cbDateFormat.
            SetCallbacks();

            InitUnitsComboBox();
            InitCount();

            var start = ChartTimescale.Start ?? projectFile.ProjectHeader.StartDate;
            var finish = ChartTimescale.Finish ?? projectFile.ProjectHeader.FinishDate;

            InitDatePicker(dpStart, start, false);
            InitDatePicker(dpFinish, finish, true);

            SetInitialValues(chartTimescale);

            // Attached last so the assignments above do not count as user changes.
            dpStart.DatePickerTextChanged += this.DpStart_DatePickerTextChanged;
            dpFinish.DatePickerTextChanged += this.DpFinish_DatePickerTextChanged;
        }

        private void DpStart_DatePickerTextChanged(object sender) {
            _StartDateChanged = true;
        }

        private void DpFinish_DatePickerTextChanged(object sender) {
            _FinishDateChanged = true;
        }

        #endregion

        #region Public Properties

        public ChartTimescale ChartTimescale { get; private set; }

        #endregion

        #region Init

        private void SetLanguage() {
            var lang = _ProjectFile.Lang;

            Text = lang.ValueForKey("Chart_TimeScale");

            lbUnits.Text = lang.ValueForKey("kFRMTimescale_Units");
            lbDateFormat.Text = lang.ValueForKey("kFRMLayout_DateFormat");
            lbCount.Text = lang.ValueForKey("kFRMTimescale_Count");
            lbStart.Text = lang.ValueForKey("kFRMTaskInfo_Gen_Start");
            lbFinish.Text = lang.ValueForKey("kFRMTaskInfo_Gen_Finish");
            
            btnHelp.Text = lang.ValueForKey("kHelp");
            btnOk.Text = lang.ValueForKey("kOK");
            btnCancel.Text = lang.ValueForKey("kCancel");
        }

        private void SetCallbacks() {
            cbUnits.SelectedIndexChanged += CbUnits_SelectedIndexChanged;
            cbDateFormat.SelectedIndexChanged += CbDateFormat_SelectedIndexChanged;
            count.AmountChanged += Count_AmountChanged;

        }

        /// <summary>
        /// forFinish is passed to the picker as IsForFinishDate; both pickers share the project's
        /// date limits, week start day and the current culture's long date pattern.
        /// </summary>
        private void InitDatePicker(HDatePicker datePicker, DateTime dateTime, bool forFinish) {
            datePicker.MppFile = _ProjectFile;
            datePicker.DateTime = dateTime;
            datePicker.IsDateTimeSet = true;
            datePicker.IsForFinishDate = forFinish;
            datePicker.IsTimeEditorAllowed = true;
            datePicker.MinDate = MPPFile.MinAllowedDate;
            datePicker.MaxDate = MPPFile.MaxAllowedDate;
            datePicker.IsManual = false;
            datePicker.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            datePicker.IsMonthForSelectedDateTimeDisplayed = true;
            datePicker.FirstDayOfWeek = (DayOfWeek)_ProjectFile.ProjectHeader.WeekStartDay;
            datePicker.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
        }

        private void InitUnitsComboBox() {
            var lang = _ProjectFile.Lang;

            // The item order must match the numeric values of ChartTimescaleUnits, because the
            // selected index and the enum are cast to each other in SetInitialValues and
            // CbUnits_SelectedIndexChanged.
            var items = new[] {
                lang.ValueForKey("kFRMTimescale_Minutes"),
                lang.ValueForKey("kFRMTimescale_Hours"),
                lang.ValueForKey("kFRMTimescale_Days"),
                lang.ValueForKey("kFRMTimescale_Weeks"),
                lang.ValueForKey("kFRMTimescale_Thirds_of_Months"),
                lang.ValueForKey("kFRMTimescale_Months"),
                lang.ValueForKey("kFRMTimescale_Quarters"),
                lang.ValueForKey("kFRMTimescale_Half_Years"),
                lang.ValueForKey("kFRMTimescale_Years"),
            };
            cbUnits.Items.AddRange(items);
            cbUnits.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void InitCount() {
            // Replaces the designer's 0 to 100 range with 1 to 50.
            count.MinimumAmount = 1;
            count.MaximumAmount = 50;
            count.IncrementValue = 1;
        }

        private void InitDateFormatComboBox() {
            cbDateFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDateFormat.Items.Clear();
            cbDateFormat.SelectedItem = null;

            // Samples depend on the current Units; a null result leaves the list empty.
            var samples = _ProjectFile.DatePattern.GetTimescaleSamples(ChartTimescale.Units);
            if (samples == null)
                return;

            foreach (TimescaleSample sample in samples) {
                cbDateFormat.Items.Add(sample);
            }
        }

        /// <summary>
        /// If the saved DateFormat ID is not among the samples for the saved units, the first
        /// sample (index 0) is selected instead.
        /// </summary>
        private void SetInitialValues(ChartTimescale originalTimescale) {
            // Fires CbUnits_SelectedIndexChanged, which fills the date-format list that the lookup
            // below searches.
            cbUnits.SelectedIndex = (int)originalTimescale.Units;
            var index = 0;
            var initialTimescaleSample = cbDateFormat.Items.Cast<TimescaleSample>().FirstOrDefault(s => s.ID == originalTimescale.DateFormat);
            if (initialTimescaleSample != null) {
                index = cbDateFormat.Items.IndexOf(initialTimescaleSample);
            }

            cbDateFormat.SelectedIndex = index;
            count.Amount = originalTimescale.Count;
            dpStart.DateTime = originalTimescale.Start ?? _ProjectFile.ProjectHeader.StartDate;
            dpFinish.DateTime = originalTimescale.Finish ?? _ProjectFile.ProjectHeader.FinishDate;
        }

        #endregion

        #region Events

        /// <summary>
        /// Changing units invalidates the old format, so the list is rebuilt for the new units and
        /// its first entry is selected, which in turn updates DateFormat.
        /// </summary>
        private void CbUnits_SelectedIndexChanged(object sender, EventArgs e) {
            ChartTimescale.Units = (ChartTimescaleUnits)cbUnits.SelectedIndex;
            cbDateFormat.SelectedItem = null;
            InitDateFormatComboBox();
            cbDateFormat.SelectedIndex = 0;
        }

        private void CbDateFormat_SelectedIndexChanged(object sender, EventArgs e) {
            // When nothing is selected, for example while the list is being cleared, DateFormat
            // falls back to 0.
            if (cbDateFormat.SelectedItem is TimescaleSample sample)
                ChartTimescale.DateFormat = sample.ID;
            else
                ChartTimescale.DateFormat = 0;
        }

        private void Count_AmountChanged(object sender, EventArgs e) {
            ChartTimescale.Count = (int)count.Amount;
        }

        private void btnOk_Click(object sender, EventArgs e) {
            // Count is read again from the control rather than relying only on AmountChanged.
            ChartTimescale.Count = (int)count.Amount;
            if (_StartDateChanged)
                ChartTimescale.Start = dpStart.DateTime;
            if (_FinishDateChanged)
                ChartTimescale.Finish = dpFinish.DateTime;
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void btnHelp_Click(object sender, EventArgs e) {
            System.Diagnostics.Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(147));
        }

        /// <summary>
        /// Escape with no modifier cancels; Enter with no modifier acts as OK unless Cancel or Help
        /// has focus, so pressing Enter on those buttons still runs their own action.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData) {
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape) {
                DialogResult = DialogResult.Cancel;
                return true;
            }

            if (Control.ModifierKeys == Keys.None && keyData == Keys.Return && ActiveControl != btnCancel && ActiveControl != btnHelp) {
                btnOk_Click(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the edited copy only when the dialog ends with OK; otherwise the same timescale
        /// object passed in is returned unchanged.
        /// </summary>
        public static ChartTimescale ShowChartTimescaleDialog(IWin32Window owner, MPPFile projectFile, ChartTimescale timescale) {
            using(var dialog = new ChartTimescaleDialog(projectFile, timescale)) {
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                    return dialog.ChartTimescale;
            }
            return timescale;
        }
        #endregion
    }
}
