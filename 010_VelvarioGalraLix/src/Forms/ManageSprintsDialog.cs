/*
 * Shows the project's sprints in a grid and regenerates them through either the standard finish
 * date or a custom date the user picks. Before anything else changes them, it keeps a cloned
 * snapshot of the sprints so they can be restored. The combo box and the date picker's text
 * handler both send a date to FillGrid, which asks the sprint collection to rebuild and redraws
 * the grid when that reports a change. The handlers share currentDate and isCustomDate. OK stores
 * the custom date, or DateTime.MinValue, in the project header, and closing with any other result
 * restores the snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.GridPanel;
using Velvario.GalraLix.src.Controls.GridPanel;
using ValdeTra.Mpp;
using ValdeTra.src.mpp.Agile;
using ValdeTra.src.support.Tracking;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Forms
{
	public class ManageSprintsDialog : Form
	{
		public MPPFile mFile;
		/// <summary>
		/// Date most recently used for generation; OnTextChanged compares new input against it to
		/// skip rebuilds and puts it back in the picker when input is rejected.
		/// </summary>
		private DateTime currentDate;
		/// <summary>
		/// Today at the project's default start time; the picker holds this value while no custom
		/// date is applied.
		/// </summary>
		private DateTime NADate;
		/// <summary>
		/// True once a custom date is in effect; btnOK_Click uses it to decide what to store in the
		/// project header.
		/// </summary>
		private bool isCustomDate;
		/// <summary>
		/// Snapshot of the sprints when the dialog opened; UndoSprints restores it.
		/// </summary>
		private SortedDictionary<int, Sprint> originalSprints;
		private IContainer components;
		private GridPanelManageSprints gridSprints;
		private TalvaDor.HButton btnCancel;
		private TalvaDor.HButton btnHelp;
		private TalvaDor.HButton btnOK;
		private TalvaDor.HLabel lblGenerateSprints;
		private TalvaDor.HComboBox comboBoxDate;
		private TalvaDor.HLabel lblCustomDate;
		private TalvaDor.HDatePicker datePickerCustomDate;

        public ManageSprintsDialog(MPPFile file)
		{
			   this.Load += (object s, EventArgs e) => 
			   { 
				   Tracking.Track_DialogOpened(this.GetType().Name);
			   };
			this.mFile = file;
			this.InitializeComponent();
			this.isCustomDate = this.mFile.ProjectHeader.IsAgileFinishDateCustom;
			this.NADate = DateTime.Today;
			DateTime nADate = this.NADate;
			DateTime defaultStartTimeAsDate = this.mFile.DateTimeSettings.DefaultStartTimeAsDate;
			// Adds only the time of day of the default start time, so a start time of 08:00 makes
			// NADate today at 08:00.
			this.NADate = nADate + defaultStartTimeAsDate.TimeOfDay;
			// Cloned before the picker, combo and grid are set up, so UndoSprints returns exactly
			// the list the dialog started with.
			this.originalSprints = this.mFile.Sprints.CloneSprints();
			this.gridSprints.Dialog = this;
			this.SetDatePickerProperties();
			this.SetComboBox();
			this.gridSprints.Initialize(true);
			this.SetLanguage();
		}

		/// <summary>
		/// Index 0 means the standard finish date and index 1 means a custom date. The handler is
		/// attached after SelectedIndex is set, so the initial selection does not trigger a
		/// rebuild.
		/// </summary>
		private void SetComboBox()
		{
			this.comboBoxDate.Items.Add(Global.lang.FENVEVEXDictionary["kAgileFinishDate"].ToString());
			this.comboBoxDate.Items.Add(Global.lang.FENVEVEXDictionary["kAgileCustomDate"].ToString());
			this.comboBoxDate.SelectedIndex = (this.isCustomDate ? 1 : 0);
			this.comboBoxDate.SelectedIndexChanged += delegate(object a, EventArgs c)
			{
				if (this.comboBoxDate.SelectedIndex == 0)
				{
					this.isCustomDate = false;
					this.currentDate = this.mFile.ProjectHeader.FinishDate;
				}
				else if (!this.isCustomDate)
				{
					// Detaching OnTextChanged stops the reset to NADate and the placeholder text
					// from being parsed as a new custom date; it is attached again right after.
					this.datePickerCustomDate.TextBoxTextChanged -= this.OnTextChanged;
					this.datePickerCustomDate.DateTime = this.NADate; 
					this.datePickerCustomDate.Text = Global.lang.FENVEVEXDictionary["kDate_NotAvailable"].ToString();
					this.currentDate = this.mFile.ProjectHeader.FinishDate;
					this.datePickerCustomDate.TextBoxTextChanged += this.OnTextChanged;
				}
				this.lblCustomDate.Visible = (this.comboBoxDate.SelectedIndex == 1);
				this.datePickerCustomDate.Visible = (this.comboBoxDate.SelectedIndex == 1);
				// When index 1 is chosen and a custom date is already in effect, currentDate still
				// holds that custom date, so the grid is rebuilt with it.
				this.FillGrid(this.currentDate, false, false);
			};
		}

		/// <summary>
		/// Returns the later of the day after the project finish and the finish day of the last
		/// sprint in the list, both at midnight. For example, a finish on day D at 17:00 gives D+1,
		/// but a last sprint ending on D+5 gives D+5. With no sprints it returns D+1.
		/// </summary>
		private DateTime GetStandardFinishDate()
		{
			DateTime finishDate = this.mFile.ProjectHeader.FinishDate;
			DateTime date = finishDate.Date;
			DateTime dateTime = date.AddDays(1.0);
			Sprint sprint = this.mFile.Sprints.GetList().LastOrDefault<Sprint>();
			DateTime dateTime2 = (sprint != null) ? sprint.Finish.Date : dateTime;
			DateTime result;
			if (dateTime > dateTime2)
			{
				result = dateTime;
			}
			else
			{
				result = dateTime2;
			}
			return result;
		}

		/// <summary>
		/// Used by FillGrid when useCurrentDate is true. It falls back to the standard date when
		/// the combo box is on index 0 or the picker shows the not-available placeholder.
		/// </summary>
		private DateTime GetCurrentDate()
		{
			DateTime result;
			if (this.comboBoxDate.SelectedIndex == 0 || this.datePickerCustomDate.Text == Global.lang.FENVEVEXDictionary["kDate_NotAvailable"].ToString())
			{
				result = this.GetStandardFinishDate();
			}
			else
			{
				result = this.datePickerCustomDate.DateTime;
			}
			return result;
		}

		private void SetDatePickerProperties()
		{
			this.lblCustomDate.Visible = (this.isCustomDate ? true : false);
			this.datePickerCustomDate.MppFile = this.mFile;
			this.datePickerCustomDate.Visible = (this.isCustomDate ? true : false);
			this.datePickerCustomDate.SelectionLength = 0;
			this.datePickerCustomDate.SelectionStart = 0;
			this.datePickerCustomDate.IsMonthForSelectedDateTimeDisplayed = true;
			this.datePickerCustomDate.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
			this.datePickerCustomDate.IsDateTimeSet = true;
			this.datePickerCustomDate.IsTimeEditorAllowed = false;
			this.datePickerCustomDate.CloseToolStripOnClick = false;
			// When there is no file, it falls back to the current culture's format.
			this.datePickerCustomDate.Format = ((this.mFile != null) ? this.mFile.OptionsViewDate.Patterns[this.mFile.OptionsViewDate.Default].ToString() : CultureInfo.CurrentCulture.DateTimeFormat.ToString());
			this.datePickerCustomDate.FirstDayOfWeek = ((this.mFile != null) ? ((DayOfWeek)this.mFile.ProjectHeader.WeekStartDay) : DayOfWeek.Sunday);
			this.datePickerCustomDate.ReadOnly = true;
			this.datePickerCustomDate.DateTime = (this.isCustomDate ? this.mFile.ProjectHeader.AgileCustomDate : this.NADate);
			this.currentDate = (this.isCustomDate ? this.datePickerCustomDate.DateTime : this.GetStandardFinishDate());
			if (!this.isCustomDate)
			{
				this.datePickerCustomDate.Text = Global.lang.FENVEVEXDictionary["kDate_NotAvailable"].ToString();
			}
			// Subscribed last, so the DateTime and Text assignments above do not run the handler.
			this.datePickerCustomDate.TextBoxTextChanged += this.OnTextChanged;
		}

		/// <summary>
		/// Detaches itself while running so its own writes to the picker do not re-enter, then
		/// re-attaches at the end. Text that does not parse as a date, such as the placeholder, is
		/// ignored.
		/// </summary>
		private void OnTextChanged(object sender, EventArgs ev)
		{
			this.datePickerCustomDate.TextBoxTextChanged -= this.OnTextChanged;
			// The start of the sprint at key 1 is the lower bound: a custom date on or before it
			// is rejected.
			DateTime dateTime = (DateTime)this.mFile.Sprints[1].Start;
			DateTime proxyDate = new DateTime();
			if (DateTime.TryParse(this.datePickerCustomDate.Text, out proxyDate))
			{
				if (dateTime.Date >= proxyDate.Date)
				{
					this.datePickerCustomDate.ToolStrip.Close();
					// On rejection, the picker goes back to the last applied date, and the
					// placeholder returns if no custom date was ever applied.
					this.datePickerCustomDate.DateTime = this.currentDate;
					if (!this.isCustomDate)
					{
						this.datePickerCustomDate.Text = Global.lang.FENVEVEXDictionary["kDate_NotAvailable"].ToString();
					}
					TalvaDor.HMessageBox.Show(this, String.Format(Global.lang.FENVEVEXDictionary["kAgileInvalidDate"].ToString(), dateTime.ToShortDateString()), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else if (proxyDate.Date != this.currentDate.Date || (proxyDate.Date == this.currentDate.Date && !this.isCustomDate))
				{
					this.FillGrid(proxyDate.Date, false, false);
					this.isCustomDate = true;
					this.currentDate = proxyDate;
				}
			}
			this.datePickerCustomDate.TextBoxTextChanged += this.OnTextChanged;
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(ExternalFunks.ManageSprintsDialog));
		}

		/// <summary>
		/// DateTime.MinValue is stored when the standard finish date is chosen.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs ev)
		{
			if (this.isCustomDate)
			{
				this.mFile.ProjectHeader.AgileCustomDate = this.datePickerCustomDate.DateTime;
				return;
			}
			this.mFile.ProjectHeader.AgileCustomDate = DateTime.MinValue;
		}

		/// <summary>
		/// Unmodified Escape cancels and closes, which lets OnFormClosing restore the snapshot.
		/// Unmodified Enter acts as OK unless Cancel or Help has focus.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool result;
			if ((Control.ModifierKeys == Keys.None) && keyData == Keys.Escape)
			{
				base.DialogResult = DialogResult.Cancel;
				base.Close();
				result = true;
			}
			else if ((Control.ModifierKeys == Keys.None) && keyData == Keys.Return && this.ActiveControl != this.btnCancel && this.ActiveControl != this.btnHelp)
			{
				base.DialogResult = DialogResult.OK;
				this.btnOK_Click(this, new EventArgs());
				base.Close();
				result = true;
			}
			else
			{
				result = base.ProcessDialogKey(keyData);
			}
			return result;
		}

		/// <summary>
		/// Clears the live collection and re-adds the cloned sprints in ascending key order.
		/// </summary>
		public void UndoSprints()
		{
			this.mFile.Sprints.Clear();
			foreach (Sprint item in this.originalSprints.Values)
			{
				this.mFile.Sprints.Add(item);
			}
		}

		/// <summary>
		/// The non-short-circuit | makes ManageSprints run even when changesMade is already true.
		/// useCurrentDate replaces the date argument with GetCurrentDate.
		/// </summary>
		public void FillGrid(DateTime date, bool useCurrentDate = false, bool changesMade = false)
		{
			if (this.mFile.Sprints.ManageSprints(true, useCurrentDate ? this.GetCurrentDate() : date, true) | changesMade)
			{
				this.RefreshGrid();
			}
		}

		/// <summary>
		/// Cancel, Escape and the close box all count as non-OK results, so each of them restores
		/// the snapshot.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (base.DialogResult != DialogResult.OK)
			{
				this.UndoSprints();
			}
		}

		public void RefreshGrid()
		{
			// The row count must match the sprint count before the cell values are rebuilt.
			this.gridSprints.RowMaxCount = this.mFile.Sprints.Count;
			this.gridSprints.InitializeCellValues();
			this.gridSprints.Refresh();
			this.gridSprints.Select();
			this.gridSprints.Focus();
		}

		private void SetLanguage()
		{
			this.Text = Global.lang.FENVEVEXDictionary["kAgileManageSprints"].ToString();
			this.lblCustomDate.Text = Global.lang.FENVEVEXDictionary["kAgileCustomDate"].ToString();
			this.lblGenerateSprints.Text = Global.lang.FENVEVEXDictionary["kAgileGenerateSprintsThrough"].ToString();
			this.btnOK.Text = MPPUtility.RemoveAmp(Global.lang.ValueForKey("kOK"));
			this.btnCancel.Text = MPPUtility.RemoveAmp(Global.lang.ValueForKey("kCancel"));
			this.btnHelp.Text = MPPUtility.RemoveAmp(Global.lang.ValueForKey("kHelp"));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// btnOK both carries DialogResult.OK and runs btnOK_Click, so clicking it saves the date
		/// and closes the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridSprints = new GridPanelManageSprints();
			this.btnCancel = new TalvaDor.HButton();
			this.btnOK = new TalvaDor.HButton();
			this.btnHelp = new TalvaDor.HButton();
			this.lblGenerateSprints = new TalvaDor.HLabel();
			this.comboBoxDate = new TalvaDor.HComboBox();
			this.lblCustomDate = new TalvaDor.HLabel();
			this.datePickerCustomDate = new TalvaDor.HDatePicker();
			base.SuspendLayout();
			this.gridSprints.ColumnKey = 0;
			this.gridSprints.Header = null;
			this.gridSprints.Items = null;
			this.gridSprints.Location = new Point(10, 12);
			this.gridSprints.Name = "gridSprints";
			this.gridSprints.RowMaxCount = 0;
			this.gridSprints.SelectedCell = "";
			this.gridSprints.SelectedCellPoint = new Point(0, 0);
			this.gridSprints.SelectedHeader = 0;
			this.gridSprints.SelectedIndex = 0;
			this.gridSprints.Size = new Size(782, 418);
			this.gridSprints.TabIndex = 0;
			this.gridSprints.TabStop = true;
			this.gridSprints.VisibleRows = 0;
			this.btnCancel.Location = new Point(719, 478);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnOK.Location = new Point(634, 478);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Click += this.btnOK_Click;
			this.btnHelp.Location = new Point(10, 478);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size(75, 23);
			this.btnHelp.Text = "Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += this.buttonHelp_Click;
			this.lblGenerateSprints.AutoSize = true;
			this.lblGenerateSprints.Location = new Point(10, 442);
			this.lblGenerateSprints.Name = "lblGenerateSprints";
			this.lblGenerateSprints.Size = new Size(127, 13);
			this.lblGenerateSprints.TabIndex = 3;
			this.lblGenerateSprints.Text = "Generate Sprints through";
			this.comboBoxDate.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxDate.Location = new Point(143, 440);
			this.comboBoxDate.Name = "comboBoxDate";
			this.comboBoxDate.Size = new Size(121, 21);
			this.comboBoxDate.TabIndex = 1;
			this.lblCustomDate.AutoSize = true;
			this.lblCustomDate.Location = new Point(280, 442);
			this.lblCustomDate.Name = "lblCustomDate";
			this.lblCustomDate.Size = new Size(66, 13);
			this.lblCustomDate.TabIndex = 5;
			this.lblCustomDate.Text = "Custom date";
			this.datePickerCustomDate.CloseToolStripOnClick = false;
			this.datePickerCustomDate.FirstDayOfWeek = DayOfWeek.Sunday;
			this.datePickerCustomDate.Format = null;
			this.datePickerCustomDate.IsDateTimeSet = true;
			this.datePickerCustomDate.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
			this.datePickerCustomDate.IsMonthForSelectedDateTimeDisplayed = false;
			this.datePickerCustomDate.IsTimeEditorAllowed = false;
			this.datePickerCustomDate.Location = new Point(439, 440);
			this.datePickerCustomDate.Margin = new Padding(0);
			this.datePickerCustomDate.MaxDate = new DateTime(2149, 12, 31);
			this.datePickerCustomDate.MinDate = new DateTime(1984, 1, 1);
			this.datePickerCustomDate.Name = "datePickerCustomDate";
			this.datePickerCustomDate.SelectionLength = 0;
			this.datePickerCustomDate.SelectionStart = 0;
			this.datePickerCustomDate.Size = new Size(172, 21);
			this.datePickerCustomDate.TabIndex = 1;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.ClientSize = new Size(804, 511);
			base.Controls.Add(this.datePickerCustomDate);
			base.Controls.Add(this.lblCustomDate);
			base.Controls.Add(this.comboBoxDate);
			base.Controls.Add(this.lblGenerateSprints);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnHelp);
			base.Controls.Add(this.gridSprints);
			base.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
			base.Name = "ManageSprintsDialog";
			base.ShowIcon = false;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.StartPosition = FormStartPosition.CenterParent;
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.ShowInTaskbar = false;
			this.Text = "Manage Sprints";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
    }
}
