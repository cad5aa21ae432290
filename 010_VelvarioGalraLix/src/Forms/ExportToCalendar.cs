/*
 * Shows a dialog that gathers reminder, detail, item-scope and criteria choices, then exports
 * matching tasks of the open project as a calendar. The constructor hooks dialog-open tracking to
 * Load, builds the controls, and replaces designer captions with localized text. On OK (clicked or
 * Enter), buttonOk_Click reads the controls, builds the task list from Global.app.mFile or the
 * upper view's selection, filters it, and passes the stream from GetCalendarStream to
 * Global.OpenCalendar.
 */
namespace Velvario.GalraLix.src.Forms {
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using ValdeTra.Mpp;
using UPSClient_PCL.Funks;
using System.Drawing;
using System.Windows.Forms;

public class ExportToCalendar : Form
{
	public ExportToCalendar() : base() {
		this.Load += (s, e) => ValdeTra.src.support.Tracking.Tracking.Track_DialogOpened(this.GetType().Name);

		InitializeComponent();

		// Passing false keeps the designer's English captions when Global.Language is "En"; any
		// other language gets every caption from Global.lang.
		SetLanguage(false);
	}
	public void SetLanguage(Boolean ByPass)
	{
		// ByPass set to true forces the lookup whatever the current language is.
		if(ByPass || (!ByPass && Global.Language != "En")) {
			this.Text = Global.lang.ValueForKey("kFile_ExportToCalendar");
			labelReminder.Text = Global.lang.ValueForKey("kInfo_Notification_Alert");
			labelDetails.Text = Global.lang.ValueForKey("kInfo_Notification_Details");
			radioBefore.Text = Global.lang.ValueForKey("kInfo_Notification_Before");
			radioOnStart.Text = Global.lang.ValueForKey("kInfo_Notification_Start");
			radioNone.Text = Global.lang.ValueForKey("kTimescaleLabel_None");
			checkBoxName.Text = Global.lang.ValueForKey("kTaskFieldColumn_Name");
			checkBoxNotes.Text = Global.lang.ValueForKey("kFRMTaskInfo_Notes");
			checkBoxResources.Text = Global.lang.ValueForKey("kInsertColumn_ResourceNames");
			labelItems.Text = Global.lang.ValueForKey("kFile_ExportToCalendar_Items");
			radioAll.Text = Global.lang.ValueForKey("kProject");
			radioVisible.Text = Global.lang.ValueForKey("kView");
			radioSelected.Text = Global.lang.ValueForKey("kFile_ExportToCalendar_Selected");
			labelCriteria.Text = Global.lang.ValueForKey("kFile_ExportToCalendar_Criteria");
			radioAllItems.Text = Global.lang.ValueForKey("kFile_ExportToCalendar_NoCriteria");
			radioMilestones.Text = Global.lang.ValueForKey("kFile_ExportToCalendar_Milestones");
			radioFuture.Text = Global.lang.ValueForKey("kFile_ExportToCalendar_Future");
			buttonOk.Text = Global.lang.ValueForKey("kOK");
			buttonCancel.Text = Global.lang.ValueForKey("kCancel");
			buttonHelp.Text = Global.lang.ValueForKey("kHelp");
		}
	}

	void buttonHelp_Click(object sender, EventArgs e)
	{
		System.Diagnostics.Process.Start(ExternalFunkLinkBuilder.GetLink(352));
	}

	void buttonOk_Click(object sender, EventArgs e)
	{
		MPPFile f = Global.app.mFile;

		// Maps the reminder group to a TimeSpan: On start gives zero, 15 minutes before gives -15
		// minutes, and None gives TimeSpan.MinValue.
		TimeSpan Reminder = radioOnStart.Checked ? TimeSpan.Zero : radioBefore.Checked ? TimeSpan.FromMinutes(-15) : TimeSpan.MinValue;

		bool includeTitle = checkBoxName.Checked;
		bool includeNotes = checkBoxNotes.Checked;
		bool includeResources = checkBoxResources.Checked;

		// Determine which Items
		List<ValdeTra.Mpp.Task> Items = new List<ValdeTra.Mpp.Task>();

		// The scope radios share one panel, so at most one branch runs; if none is checked, Items
		// stays empty and an empty list is exported.
		if(radioAll.Checked) {
			Items = ((System.Collections.IEnumerable)f.GetAllTasks()).Cast<ValdeTra.Mpp.Task>().ToList();
		}
		if(radioVisible.Checked) {
			Items = ((System.Collections.IEnumerable)f.ActiveViewData.AllTasks).Cast<ValdeTra.Mpp.Task>().ToList();
		}
		if(radioSelected.Checked) {
			Items = ((System.Collections.IEnumerable)Global.app.upperView.GetSelectedItems()).Cast<ValdeTra.Mpp.Task>().ToList();
		}

		//filter out any null tasks
		Items = Items.Where(t => !t.IsNull).ToList();

		// Criteria run after the null filter, so Milestone and Status are only read on real tasks;
		// "No criteria" leaves the list as is. For example, 10 tasks with 2 milestones export 2
		// items.
		if(radioMilestones.Checked) {
			Items = Items.Where(t => t.Milestone != null && t.Milestone.Bool).ToList();
		}
		if(radioFuture.Checked) {
			Items = Items.Where(t => t.Status != null && t.Status.StatusType == MPPStatusTypeEnum.Future).ToList();
		}

		Global.OpenCalendar(f.GetCalendarStream(
			Items, Reminder, true, includeTitle, includeNotes, includeResources));
	}

	protected override bool ProcessDialogKey(Keys keyData)
	{
		// Escape with no modifier keys closes as Cancel; returning true stops the base class from
		// handling the key again.
		if ( keyData == Keys.Escape && Control.ModifierKeys == Keys.None) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
			return true;
		}
		// Enter is handled here before the base class would press AcceptButton, so the export runs
		// once, then the dialog closes with OK.
		if ( keyData == Keys.Enter && Control.ModifierKeys == Keys.None) {
			this.buttonOk_Click(this, new EventArgs());
			this.DialogResult = DialogResult.OK;
			this.Close();
			return true;
		}
		return base.ProcessDialogKey(keyData);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Only the components container is freed here; the child controls are released by
		// base.Dispose.
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}

		base.Dispose(disposing);
	}

	private System.ComponentModel.IContainer components;

	private TalvaDor.HButton buttonCancel;
	private TalvaDor.HButton buttonHelp;
	private TalvaDor.HButton buttonOk;
	private TalvaDor.HLabel labelDetails;
	private TalvaDor.HRadioButton radioBefore;
	private TalvaDor.HRadioButton radioNone;
	private TalvaDor.HRadioButton radioOnStart;
	private TalvaDor.HLabel labelTaskName;
	private TalvaDor.HCheckBox checkBoxName;
	private TalvaDor.HLabel labelResources;
	private TalvaDor.HLabel labelNotes;
	private TalvaDor.HCheckBox checkBoxResources;
	private TalvaDor.HCheckBox checkBoxNotes;
	private TalvaDor.HRadioButton radioSelected;
	private TalvaDor.HLabel labelItems;
	private TalvaDor.HRadioButton radioAll;
	private TalvaDor.HRadioButton radioVisible;
	private TalvaDor.HRadioButton radioMilestones;
	private TalvaDor.HRadioButton radioAllItems;
	private TalvaDor.HRadioButton radioFuture;
	private TalvaDor.HLabel labelCriteria;
	private TalvaDor.HLabel labelReminder;
	/// <summary>
	/// Each panel holds one radio group, which is what makes the three groups independent of each
	/// other.
	/// </summary>
	private System.Windows.Forms.Panel panelReminderOptions;
	private System.Windows.Forms.Panel panelItemsOptions;
	private System.Windows.Forms.Panel panelCriteriaOptions;

	/// <summary>
	/// Layout is suspended on the form and all three panels while controls are configured, then
	/// resumed with PerformLayout so positions are computed once.
	/// </summary>
	void InitializeComponent()
	{
		this.buttonCancel = new TalvaDor.HButton();
		this.buttonHelp = new TalvaDor.HButton();
		this.buttonOk = new TalvaDor.HButton();
		this.labelDetails = new TalvaDor.HLabel();
		this.labelTaskName = new TalvaDor.HLabel();
		this.labelResources = new TalvaDor.HLabel();
		this.labelNotes = new TalvaDor.HLabel();
		this.labelItems = new TalvaDor.HLabel();
		this.labelCriteria = new TalvaDor.HLabel();
		this.radioMilestones = new TalvaDor.HRadioButton();
		this.radioAllItems = new TalvaDor.HRadioButton();
		this.radioFuture = new TalvaDor.HRadioButton();
		this.radioSelected = new TalvaDor.HRadioButton();
		this.radioAll = new TalvaDor.HRadioButton();
		this.radioVisible = new TalvaDor.HRadioButton();
		this.radioBefore = new TalvaDor.HRadioButton();
		this.radioNone = new TalvaDor.HRadioButton();
		this.radioOnStart = new TalvaDor.HRadioButton();
		this.checkBoxName = new TalvaDor.HCheckBox();
		this.checkBoxResources = new TalvaDor.HCheckBox();
		this.checkBoxNotes = new TalvaDor.HCheckBox();
		this.labelReminder = new TalvaDor.HLabel();
		this.panelReminderOptions = new System.Windows.Forms.Panel();
		this.panelItemsOptions = new System.Windows.Forms.Panel();
		this.panelCriteriaOptions = new System.Windows.Forms.Panel();
		this.panelReminderOptions.SuspendLayout();
		this.panelItemsOptions.SuspendLayout();
		this.panelCriteriaOptions.SuspendLayout();
		this.SuspendLayout();
		//
		// buttonCancel
		//
		this.buttonCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
		this.buttonCancel.AutoSize = true;
		this.buttonCancel.DialogResult = DialogResult.Cancel;
		this.buttonCancel.Location = new Point(485, 267);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new Size(75, 23);
		this.buttonCancel.TabIndex = 0;
		this.buttonCancel.Text = "Cancel";
		this.buttonCancel.UseVisualStyleBackColor = true;
		//
		// buttonHelp
		//
		this.buttonHelp.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
		this.buttonHelp.AutoSize = true;
		this.buttonHelp.Location = new Point(10, 267);
		this.buttonHelp.Name = "buttonHelp";
		this.buttonHelp.Size = new Size(75, 23);
		this.buttonHelp.Text = "Help";
		this.buttonHelp.UseVisualStyleBackColor = true;
		this.buttonHelp.Click += this.buttonHelp_Click;
		//
		// buttonOk
		//
		this.buttonOk.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
		this.buttonOk.AutoSize = true;
		this.buttonOk.DialogResult = DialogResult.OK;
		this.buttonOk.Location = new Point(400, 267);
		this.buttonOk.Name = "buttonOk";
		this.buttonOk.Size = new Size(75, 23);
		this.buttonOk.TabIndex = 1;
		this.buttonOk.Text = "OK";
		this.buttonOk.UseVisualStyleBackColor = true;
		this.buttonOk.Click += this.buttonOk_Click;
		//
		// labelDetails
		//
		this.labelDetails.AutoSize = true;
		this.labelDetails.Location = new Point(285, 29);
		this.labelDetails.MaximumSize = new Size(95, 30);
		this.labelDetails.Name = "labelDetails";
		this.labelDetails.Size = new Size(43, 13);
		this.labelDetails.TabIndex = 57;
		this.labelDetails.Text = "Details:";
		//
		// labelTaskName
		//
		this.labelTaskName.AutoSize = true;
		this.labelTaskName.Location = new Point(338, 53);
		this.labelTaskName.Name = "labelTaskName";
		this.labelTaskName.Size = new Size(58, 13);
		this.labelTaskName.TabIndex = 49;
		this.labelTaskName.Text = "Task name";
		//
		// labelResources
		//
		this.labelResources.AutoSize = true;
		this.labelResources.Location = new Point(338, 97);
		this.labelResources.Name = "labelResources";
		this.labelResources.Size = new Size(87, 13);
		this.labelResources.TabIndex = 47;
		this.labelResources.Text = "Resource Names";
		//
		// labelNotes
		//
		this.labelNotes.AutoSize = true;
		this.labelNotes.Location = new Point(338, 75);
		this.labelNotes.Name = "labelNotes";
		this.labelNotes.Size = new Size(35, 13);
		this.labelNotes.TabIndex = 46;
		this.labelNotes.Text = "Notes";
		//
		// labelItems
		//
		this.labelItems.AutoSize = true;
		this.labelItems.Location = new Point(10, 134);
		this.labelItems.MaximumSize = new Size(95, 30);
		this.labelItems.Name = "labelItems";
		this.labelItems.Size = new Size(38, 13);
		this.labelItems.TabIndex = 60;
		this.labelItems.Text = "Items:";
		//
		// labelCriteria
		//
		this.labelCriteria.AutoSize = true;
		this.labelCriteria.Location = new Point(285, 134);
		this.labelCriteria.MaximumSize = new Size(95, 30);
		this.labelCriteria.Name = "labelCriteria";
		this.labelCriteria.Size = new Size(46, 13);
		this.labelCriteria.TabIndex = 64;
		this.labelCriteria.Text = "Criteria:";
		//
		// radioMilestones
		//
		this.radioMilestones.AutoSize = true;
		this.radioMilestones.Checked = false;
		this.radioMilestones.Location = new Point(12, 51);
		this.radioMilestones.Name = "radioMilestones";
		this.radioMilestones.Size = new Size(103, 16);
		this.radioMilestones.TabIndex = 65;
		this.radioMilestones.Text = "Milestones only";
		this.radioMilestones.TextAlign = ContentAlignment.MiddleLeft;
		this.radioMilestones.UseVisualStyleBackColor = false;
		//
		// radioAllItems
		//
		this.radioAllItems.AutoSize = true;
		this.radioAllItems.Checked = true;
		this.radioAllItems.Location = new Point(12, 6);
		this.radioAllItems.Name = "radioAllItems";
		this.radioAllItems.Size = new Size(79, 16);
		this.radioAllItems.TabIndex = 62;
		this.radioAllItems.Text = "No criteria";
		this.radioAllItems.TextAlign = ContentAlignment.MiddleLeft;
		this.radioAllItems.UseVisualStyleBackColor = false;
		//
		// radioFuture
		//
		this.radioFuture.AutoSize = true;
		this.radioFuture.Checked = false;
		this.radioFuture.Location = new Point(12, 29);
		this.radioFuture.Name = "radioFuture";
		this.radioFuture.Size = new Size(85, 16);
		this.radioFuture.TabIndex = 63;
		this.radioFuture.Text = "Future only";
		this.radioFuture.TextAlign = ContentAlignment.MiddleLeft;
		this.radioFuture.UseVisualStyleBackColor = false;
		//
		// radioSelected
		//
		this.radioSelected.AutoSize = true;
		this.radioSelected.Checked = false;
		this.radioSelected.Location = new Point(14, 52);
		this.radioSelected.Name = "radioSelected";
		this.radioSelected.Size = new Size(71, 16);
		this.radioSelected.TabIndex = 61;
		this.radioSelected.Text = "Selected";
		this.radioSelected.TextAlign = ContentAlignment.MiddleLeft;
		this.radioSelected.UseVisualStyleBackColor = false;
		//
		// radioAll
		//
		this.radioAll.AutoSize = true;
		this.radioAll.Checked = false;
		this.radioAll.Location = new Point(14, 7);
		this.radioAll.Name = "radioAll";
		this.radioAll.Size = new Size(64, 16);
		this.radioAll.TabIndex = 58;
		this.radioAll.Text = "Project";
		this.radioAll.TextAlign = ContentAlignment.MiddleLeft;
		this.radioAll.UseVisualStyleBackColor = false;
		//
		// radioVisible
		//
		this.radioVisible.AutoSize = true;
		this.radioVisible.Checked = true;
		this.radioVisible.Location = new Point(14, 30);
		this.radioVisible.Name = "radioVisible";
		this.radioVisible.Size = new Size(52, 16);
		this.radioVisible.TabIndex = 59;
		this.radioVisible.Text = "View";
		this.radioVisible.TextAlign = ContentAlignment.MiddleLeft;
		this.radioVisible.UseVisualStyleBackColor = false;
		//
		// radioBefore
		//
		this.radioBefore.AutoSize = true;
		this.radioBefore.Checked = false;
		this.radioBefore.Location = new Point(19, 59);
		this.radioBefore.Name = "radioBefore";
		this.radioBefore.Size = new Size(117, 16);
		this.radioBefore.TabIndex = 56;
		this.radioBefore.Text = "15 minutes before";
		this.radioBefore.TextAlign = ContentAlignment.MiddleLeft;
		this.radioBefore.UseVisualStyleBackColor = false;
		//
		// radioNone
		//
		this.radioNone.AutoSize = true;
		this.radioNone.Checked = false;
		this.radioNone.Location = new Point(19, 14);
		this.radioNone.Name = "radioNone";
		this.radioNone.Size = new Size(55, 16);
		this.radioNone.TabIndex = 53;
		this.radioNone.Text = "None";
		this.radioNone.TextAlign = ContentAlignment.MiddleLeft;
		this.radioNone.UseVisualStyleBackColor = false;
		//
		// radioOnStart
		//
		this.radioOnStart.AutoSize = true;
		this.radioOnStart.Checked = true;
		this.radioOnStart.Location = new Point(19, 37);
		this.radioOnStart.Name = "radioOnStart";
		this.radioOnStart.Size = new Size(70, 16);
		this.radioOnStart.TabIndex = 54;
		this.radioOnStart.Text = "On start";
		this.radioOnStart.TextAlign = ContentAlignment.MiddleLeft;
		this.radioOnStart.UseVisualStyleBackColor = false;
		//
		// checkBoxName
		//
		this.checkBoxName.AutoSize = true;
		this.checkBoxName.BackColor = System.Drawing.SystemColors.Control;
		this.checkBoxName.CheckAlign = ContentAlignment.MiddleLeft;
		this.checkBoxName.Checked = true;
		this.checkBoxName.CheckState = CheckState.Checked;
		this.checkBoxName.Location = new Point(318, 52);
		this.checkBoxName.Name = "checkBoxName";
		this.checkBoxName.Size = new Size(23, 16);
		this.checkBoxName.TabIndex = 48;
		this.checkBoxName.Text = "Task Name";
		this.checkBoxName.TextAlign = ContentAlignment.MiddleLeft;
		this.checkBoxName.UseVisualStyleBackColor = false;
		//
		// checkBoxResources
		//
		this.checkBoxResources.AutoSize = true;
		this.checkBoxResources.BackColor = System.Drawing.SystemColors.Control;
		this.checkBoxResources.CheckAlign = ContentAlignment.MiddleLeft;
		this.checkBoxResources.Checked = true;
		this.checkBoxResources.CheckState = CheckState.Checked;
		this.checkBoxResources.Location = new Point(318, 96);
		this.checkBoxResources.Name = "checkBoxResources";
		this.checkBoxResources.Size = new Size(23, 16);
		this.checkBoxResources.TabIndex = 52;
		this.checkBoxResources.Text = "Resource Names";
		this.checkBoxResources.TextAlign = ContentAlignment.MiddleLeft;
		this.checkBoxResources.UseVisualStyleBackColor = false;
		//
		// checkBoxNotes
		//
		this.checkBoxNotes.AutoSize = true;
		this.checkBoxNotes.BackColor = System.Drawing.SystemColors.Control;
		this.checkBoxNotes.CheckAlign = ContentAlignment.MiddleLeft;
		this.checkBoxNotes.Checked = true;
		this.checkBoxNotes.CheckState = CheckState.Checked;
		this.checkBoxNotes.Location = new Point(318, 74);
		this.checkBoxNotes.Name = "checkBoxNotes";
		this.checkBoxNotes.Size = new Size(23, 16);
		this.checkBoxNotes.TabIndex = 51;
		this.checkBoxNotes.Text = "Notes";
		this.checkBoxNotes.TextAlign = ContentAlignment.MiddleLeft;
		this.checkBoxNotes.UseVisualStyleBackColor = false;
		//
		// labelReminder
		//
		this.labelReminder.AutoSize = true;
		this.labelReminder.Location = new Point(10, 29);
		this.labelReminder.Name = "labelReminder";
		this.labelReminder.Size = new Size(56, 13);
		this.labelReminder.TabIndex = 55;
		this.labelReminder.Text = "Reminder:";
		//
		// panelReminderOptions
		//
		this.panelReminderOptions.Controls.Add(this.radioBefore);
		this.panelReminderOptions.Controls.Add(this.radioNone);
		this.panelReminderOptions.Controls.Add(this.radioOnStart);
		this.panelReminderOptions.Location = new Point(20, 40);
		this.panelReminderOptions.Name = "panelReminderOptions";
		this.panelReminderOptions.Size = new Size(168, 82);
		this.panelReminderOptions.TabIndex = 66;
		//
		// panelItemsOptions
		//
		this.panelItemsOptions.Controls.Add(this.radioSelected);
		this.panelItemsOptions.Controls.Add(this.radioAll);
		this.panelItemsOptions.Controls.Add(this.radioVisible);
		this.panelItemsOptions.Location = new Point(25, 152);
		this.panelItemsOptions.Name = "panelItemsOptions";
		this.panelItemsOptions.Size = new Size(162, 84);
		this.panelItemsOptions.TabIndex = 67;
		//
		// panelCriteriaOptions
		//
		this.panelCriteriaOptions.Controls.Add(this.radioMilestones);
		this.panelCriteriaOptions.Controls.Add(this.radioAllItems);
		this.panelCriteriaOptions.Controls.Add(this.radioFuture);
		this.panelCriteriaOptions.Location = new Point(306, 152);
		this.panelCriteriaOptions.Name = "panelCriteriaOptions";
		this.panelCriteriaOptions.Size = new Size(170, 81);
		this.panelCriteriaOptions.TabIndex = 68;
		//
		// ExportToCalendar
		//
		this.AcceptButton = this.buttonOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.AutoSize = true;
		this.CancelButton = this.buttonCancel;
		this.ClientSize = new Size(570, 300);
		this.Controls.Add(this.labelCriteria);
		this.Controls.Add(this.labelItems);
		this.Controls.Add(this.labelDetails);
		this.Controls.Add(this.labelReminder);
		this.Controls.Add(this.panelCriteriaOptions);
		this.Controls.Add(this.panelItemsOptions);
		this.Controls.Add(this.panelReminderOptions);
		this.Controls.Add(this.checkBoxName);
		this.Controls.Add(this.checkBoxResources);
		this.Controls.Add(this.checkBoxNotes);
		this.Controls.Add(this.buttonOk);
		this.Controls.Add(this.buttonCancel);
		this.Controls.Add(this.buttonHelp);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(204)));
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ExportToCalendar";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Export to My Calendar";
		this.panelReminderOptions.ResumeLayout(false);
		this.panelReminderOptions.PerformLayout();
		this.panelItemsOptions.ResumeLayout(false);
		this.panelItemsOptions.PerformLayout();
		this.panelCriteriaOptions.ResumeLayout(false);
		this.panelCriteriaOptions.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}}
