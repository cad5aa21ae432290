/*
 * Shows one task's details in the top panel of a task form: name, duration, effort-driven flag,
 * start and finish dates, constraint, priority, task type, WBS code and percent complete, mostly
 * in controls the designer creates disabled or read-only. PopulateControls binds the task-type and
 * constraint combo boxes to one item per enum value. FillTopPanel then clears every control and
 * copies CurrentTask's fields into them, picking combo entries by value through those bindings.
 * The Current, Baseline and Actual radio buttons switch which pair of dates the start and finish
 * pickers show. Change handlers are kept in delegate fields so they can be detached while code
 * fills the controls and reattached afterwards. TopPanelResized lays the controls out in
 * proportion to the panel width on every client size change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.Mpp;
using TalvaDor;
using Velvario.GalraLix.Sources.Screens.Common.Forms;

namespace Velvario.GalraLix.Sources.Screens.Task_Details_Form
{
	public class STaskDetailsForm : STaskFormControl
	{
		/// <summary>
		/// Each handler is wrapped once in InitializeComponent and kept here, so the same delegate
		/// can be removed with -= and added back with += around programmatic updates in
		/// FillTopPanel, PopulateControls and rdbDatesRadioButton_Click.
		/// </summary>
		EventHandler dudPercentComplete_SelectedItemChangedEvent;
		EventHandler cmbTaskType_SelectedValueChangedEvent;
		EventHandler dtpFinish_ValueChangedEvent;
		EventHandler dtpStart_ValueChangedEvent;
		EventHandler chkEffortDriven_CheckChangedEvent;
		EventHandler dudDuration_SelectedItemChangedEvent;
		EventHandler txtTaskName_TextChangedEvent;
		EventHandler txtWBSCode_TextChangedEvent;
		EventHandler cmbConstraint_SelectedValueChangedEvent;
		EventHandler dtpDate_ValueChangedEvent;
		EventHandler nudPriority_ValueChangedEvent;
		/// <summary>
		/// SetLanguage must follow InitializeComponent because it overwrites the label texts the
		/// designer sets. If no language is loaded, those designer texts remain.
		/// </summary>
		public STaskDetailsForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			SetLanguage();			
		}
		/// <summary>
		/// Runs the base panel sizing and then this class's top-panel layout. The layout is rebuilt
		/// from scratch on each resize, so no earlier positions carry over.
		/// </summary>
		void STaskDetailsForm_ClientSizeChanged(object sender, EventArgs e)
		{
			PanelsResized(sender, e);
			BottomPanelResized(sender, e);
			TopPanelResized(sender, e);
		}
		/// <summary>
		/// Does nothing without a task. Otherwise it reloads both date pickers from the date pair
		/// named by the checked radio button, using the same rules as FillTopPanel.
		/// </summary>
		void rdbDatesRadioButton_Click(object sender, EventArgs e)
		{
			if (CurrentTask == null)
			{
				return;
			}
			// Assigning Value raises ValueChanged, so the picker handlers are detached until both
			// pickers have been reloaded.
			dtpFinish.ValueChanged -= dtpFinish_ValueChangedEvent;
            dtpStart.ValueChanged -= dtpStart_ValueChangedEvent;
			if (rdbCurrent.Checked)
			{				
				// Wrapping the whole formatted date in single quotes makes it a literal in the
				// custom format. The picker therefore shows the text produced by
				// AppSettings.DateFormat, whatever its Value holds.
				dtpStart.CustomFormat = CurrentTask.Start != null?"'" + CurrentTask.Start.ToString(Global.app.AppSettings.DateFormat) + "'":"";
                // A date not later than the picker's MinDate is replaced by DateTime.Now, because
                // DateTimePicker throws for values below MinDate. The shown text still comes from
                // CustomFormat, so only the drop-down calendar sees the substitute.
                dtpStart.Value = CurrentTask.Start != null && CurrentTask.Start.Date > dtpStart.MinDate ? CurrentTask.Start.Date : DateTime.Now;
				dtpFinish.CustomFormat = CurrentTask.Finish != null?"'" + CurrentTask.Finish.ToString(Global.app.AppSettings.DateFormat) + "'":"";
				dtpFinish.Value = CurrentTask.Finish != null && CurrentTask.Finish.Date > dtpStart.MinDate ? CurrentTask.Finish.Date : DateTime.Now;
			}
			// Radio buttons in the same group box exclude each other, so at most one of these
			// three branches runs.
			if (rdbBaseline.Checked)
			{				
				dtpStart.CustomFormat = CurrentTask.BaselineStart != null?"'" + CurrentTask.BaselineStart.ToString(Global.app.AppSettings.DateFormat) + "'":"";
                dtpStart.Value = CurrentTask.BaselineStart != null && CurrentTask.BaselineStart.Date > dtpStart.MinDate ? CurrentTask.BaselineStart.Date : DateTime.Now;
				dtpFinish.CustomFormat = CurrentTask.BaselineFinish != null?"'" + CurrentTask.BaselineFinish.ToString(Global.app.AppSettings.DateFormat) + "'":"";
				dtpFinish.Value = CurrentTask.BaselineFinish != null && CurrentTask.BaselineFinish.Date > dtpFinish.MinDate ? CurrentTask.BaselineFinish.Date : DateTime.Now;
			}
			if (rdbActual.Checked)
			{				
				dtpStart.CustomFormat = CurrentTask.ActualStart != null?"'" + CurrentTask.ActualStart.ToString(Global.app.AppSettings.DateFormat) + "'":"";
                dtpStart.Value = CurrentTask.ActualStart != null && CurrentTask.ActualStart.Date > dtpStart.MinDate ? CurrentTask.ActualStart.Date : DateTime.Now;
				dtpFinish.CustomFormat = CurrentTask.ActualFinish != null?"'" + CurrentTask.ActualFinish.ToString(Global.app.AppSettings.DateFormat) + "'":"";
				dtpFinish.Value = CurrentTask.ActualFinish != null && CurrentTask.ActualFinish.Date > dtpFinish.MinDate ? CurrentTask.ActualFinish.Date : DateTime.Now;
			}
			dtpFinish.ValueChanged += dtpFinish_ValueChangedEvent;
			dtpStart.ValueChanged += dtpStart_ValueChangedEvent;
		}
		void txtWBSCode_TextChanged(object sender, EventArgs e)
		{

		}
		void nudPriority_ValueChanged(object sender, EventArgs e)
		{
		
		}
		void dtpDate_ValueChanged(object sender, EventArgs e)
		{
		
		}
		void cmbConstraint_SelectedValueChanged(object sender, EventArgs e)
		{
		
		}
		void dudPercentComplete_SelectedItemChanged(object sender, EventArgs e)
		{
		
		}
		void cmbTaskType_SelectedValueChanged(object sender, EventArgs e)
		{
		
		}
		void dtpStart_ValueChanged(object sender, EventArgs e)
		{							
		}
		void dtpFinish_ValueChanged(object sender, EventArgs e)
		{			
		}
		void chkEffortDriven_CheckedChanged(object sender, EventArgs e)
		{
		
		}
		void dudDuration_SelectedItemChanged(object sender, EventArgs e)
		{			
		}
		void txtTaskName_TextChanged(object sender, EventArgs e)
		{			
		}
		/// <summary>
		/// Replaces each caption with the localized string for its key. Returning early when
		/// Global.lang is null keeps the designer's English texts.
		/// </summary>
		void SetLanguage()
		{
			if (Global.lang == null)
				return;				
			lblTaskName.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_TaskName");
			lblDuration.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Duration");
			chkEffortDriven.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_EffortDriven");
			lblStart.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Start");
			lblFinish.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Finish");
			lblTaskType.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_TaskType");
			lblPercentComplete.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_PercentComplete");
			grbDates.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Dates");
			rdbActual.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Actual");
			rdbBaseline.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Baseline");
			rdbCurrent.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Current");
			grbConstraint.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Constraint");
			lblDate.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Date");
			lblPriority.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_Priority");
			lblWBSCode.Text = Global.lang.ValueForKey("kFRMFormViews_Controls_WBSCode");           
		}				
		/// <summary>
		/// Positions are computed after the base layout has run, mostly as integer percentages of
		/// the parent's width. The percentages truncate, so narrow panels can produce zero-width
		/// controls.
		/// </summary>
		protected override void TopPanelResized(object sender, EventArgs e)
		{
			base.TopPanelResized(sender,e);

			int xCoOrd = 0;
			int yCoOrd;
			// Two percent of the panel width, truncated. For a 1000-pixel panel, Margin is 20; for
			// a 149-pixel panel, it is 2.
			int Margin = pnlTopPanel.Width * 2 / 100;
			
			xCoOrd = Margin;
			yCoOrd = 10;
			lblTaskName.Location = new Point(xCoOrd, yCoOrd);
			// Parent here is pnlTopPanel. With a 1000-pixel panel, the first row runs: name label
			// 50 wide at x 20, name box 300 at x 70, duration label at x 390, duration spinner at
			// x 450, and the checkbox at x 550, all at y 10.
			lblTaskName.Width = lblTaskName.Parent.Width * 5/100;
			xCoOrd += (lblTaskName.Width);
			txtTaskName.Location = new Point(xCoOrd, yCoOrd);
			txtTaskName.Width = txtTaskName.Parent.Width * 30/100;
			xCoOrd += Margin + txtTaskName.Width;
			lblDuration.Location = new Point(xCoOrd, yCoOrd);
			lblDuration.Width = lblDuration.Parent.Width * 6/100;
			xCoOrd += (lblDuration.Width);
			dudDuration.Location = new Point(xCoOrd, yCoOrd);
			dudDuration.Width = dudDuration.Parent.Width * 8/100;
			xCoOrd += Margin + dudDuration.Width;					
			chkEffortDriven.Location = new Point(xCoOrd, yCoOrd);
			chkEffortDriven.Width = chkEffortDriven.Parent.Width * 10/100;
			
			xCoOrd = Margin;
			yCoOrd = 40;
			// Second row at y 40. With a 1000-pixel panel, the dates box is 250 wide at x 20, and
			// the constraint box is 300 wide at x 290.
			grbDates.Location = new Point(xCoOrd, yCoOrd);
			grbDates.Width = grbDates.Parent.Width * 25/100;
			grbDates.Height = 90;			
			xCoOrd += Margin  + grbDates.Width ;
			grbConstraint.Location = new Point(xCoOrd, yCoOrd);
			grbConstraint.Width = grbConstraint.Parent.Width * 30/100; 
			grbConstraint.Height = 70;
			// Priority sits under the 70-pixel-high constraint box at that box's x.
			yCoOrd = 110;
			lblPriority.Location = new Point(xCoOrd,yCoOrd);
			lblPriority.Width = lblPriority.Parent.Width * 6/100 ;
			xCoOrd += lblPriority.Width;
			nudPriority.Location = new Point(xCoOrd,yCoOrd);
			nudPriority.Width = nudPriority.Parent.Width *8/100 ;
			
			yCoOrd = 50;
            // This column is anchored to the constraint box's right edge, so it must come after
            // grbConstraint is placed. With a 1000-pixel panel, x is 290 + 300 + 20 = 610.
            xCoOrd = grbConstraint.Location.X + grbConstraint.Width  + Margin ;
			lblTaskType.Location = new Point(xCoOrd, yCoOrd);
			lblTaskType.Width = lblTaskType.Parent.Width * 8/100;
			// The label is 8% wide but the field is offset by 10%, leaving a 2% gap. With a
			// 1000-pixel panel, the combo starts at 710.
			xCoOrd += (lblTaskType.Parent.Width  * 10/100);
			cmbTaskType.Location = new Point(xCoOrd, yCoOrd);
			cmbTaskType.Width = cmbTaskType.Parent.Width * 15/100;
			
			yCoOrd = 80;
            xCoOrd = grbConstraint.Location.X + grbConstraint.Width  + Margin ;
			lblWBSCode.Location = new Point(xCoOrd, yCoOrd);
			lblWBSCode.Width = lblWBSCode.Parent.Width * 8/100;
			xCoOrd += ( lblWBSCode.Parent.Width  * 10/100 );
			txtWBSCode.Location = new Point(xCoOrd, yCoOrd);
			txtWBSCode.Width = txtWBSCode.Parent.Width  * 15/100;
			
			yCoOrd = 110;
            xCoOrd = grbConstraint.Location.X + grbConstraint.Width  + Margin ;
			lblPercentComplete.Location = new Point(xCoOrd, yCoOrd);
			lblPercentComplete.Width = lblPercentComplete.Parent.Width * 8/100;
			xCoOrd += (lblPercentComplete.Parent.Width  * 10/100 );
			dudPercentComplete.Location = new Point(xCoOrd, yCoOrd);
			dudPercentComplete.Width = dudPercentComplete.Parent.Width * 8/100;
			
			// From here on, coordinates are inside grbDates with a fixed 10-pixel margin, not
			// relative to the panel.
			Margin = 10;
			xCoOrd = Margin;
			yCoOrd = Margin + 5;
			lblStart.Location = new Point(xCoOrd, yCoOrd);
			lblStart.Width = lblStart.Parent.Width * 20 / 100;
			dtpStart.Width = dtpStart.Parent.Width * 70 / 100;
			// Right-aligns the picker. In a 250-pixel group the picker is 175 wide and starts at x
			// 250 - 10 - 175 = 65, to the right of the 50-wide label.
			xCoOrd = dtpStart.Parent.Width - Margin - dtpStart.Width;
			dtpStart.Location = new Point(xCoOrd, yCoOrd);
			
			xCoOrd = Margin;
			// Rows stack by the previous picker's height plus 5 pixels, so the Finish row and the
			// radio row follow the pickers' real heights.
			yCoOrd += dtpStart.Height + Margin/2;
			lblFinish.Location = new Point(xCoOrd, yCoOrd);
			lblFinish.Width = lblFinish.Parent.Width * 20 / 100;
			dtpFinish.Width = dtpFinish.Parent.Width * 70 / 100;
			xCoOrd = dtpFinish.Parent.Width -Margin -  dtpFinish.Width;
			dtpFinish.Location = new Point(xCoOrd, yCoOrd);
			
			xCoOrd = Margin ;
			yCoOrd += dtpFinish.Height + Margin/2;
			rdbCurrent.Location = new Point(xCoOrd, yCoOrd);
			// Each radio button gets 30% of the group width, placed side by side from the left
			// margin.
			rdbCurrent.Width = rdbCurrent.Parent.Width * 30 / 100;
			xCoOrd += rdbCurrent.Width;
			rdbBaseline.Location = new Point(xCoOrd, yCoOrd);
			rdbBaseline.Width = rdbBaseline.Parent.Width * 30 / 100;
			xCoOrd += rdbBaseline.Width;
			rdbActual.Location = new Point(xCoOrd, yCoOrd);
			rdbActual.Width = rdbActual.Parent.Width * 30 / 100;
			
			// The same scheme is used inside grbConstraint. The combo spans the group width minus
			// 10 pixels on each side, and the date row sits below it.
			Margin = 10;
			xCoOrd = Margin;
			yCoOrd = Margin + 5;
			cmbConstraint.Location = new Point(xCoOrd, yCoOrd);
			cmbConstraint.Width = cmbConstraint.Parent.Width - 2 * Margin;
			yCoOrd += cmbConstraint.Height + Margin/2;
			lblDate.Location = new Point(xCoOrd, yCoOrd);
			lblDate.Width = lblDate.Parent.Width * 20 / 100;
			dtpDate.Width = dtpDate.Parent.Width * 70 / 100;
			xCoOrd = dtpDate.Parent.Width - Margin - dtpDate.Width;
			dtpDate.Location = new Point(xCoOrd, yCoOrd);
		}
		/// <summary>
		/// Clears every control, then, when a task is current, loads its values. Handlers are off
		/// for the whole method, so neither clearing nor loading triggers them.
		/// </summary>
		public override void FillTopPanel()
		{
			base.FillTopPanel();
			
			txtTaskName.TextChanged -= txtTaskName_TextChangedEvent;
			dudDuration.SelectedItemChanged -= dudDuration_SelectedItemChangedEvent;
			chkEffortDriven.CheckStateChanged -= chkEffortDriven_CheckChangedEvent;
			dtpStart.ValueChanged -= dtpStart_ValueChangedEvent;
			dtpFinish.ValueChanged -= dtpFinish_ValueChangedEvent;
			cmbTaskType.SelectedValueChanged -= cmbTaskType_SelectedValueChangedEvent;
			dudPercentComplete.SelectedItemChanged -= dudPercentComplete_SelectedItemChangedEvent;
			txtWBSCode.TextChanged -= txtWBSCode_TextChangedEvent;
			nudPriority.ValueChanged -= nudPriority_ValueChangedEvent;
			cmbConstraint.SelectedValueChanged -= cmbConstraint_SelectedValueChangedEvent;
			dtpDate.ValueChanged -= dtpDate_ValueChangedEvent;
			
			// Clearing happens before the null check, so with no task every control is left blank.
			// Date pickers get a one-space literal format so they show nothing.
			txtTaskName.Text = "";
			// Mono keeps a list's selected index through Clear and moves it on with every Add, so
			// the selection is dropped before the lists are emptied.
			dudDuration.SelectedIndex = -1;
			dudDuration.Items.Clear();
			dudDuration.Text = "";
			chkEffortDriven.Checked = false;			
			dtpStart.CustomFormat = " ";
			dtpFinish.CustomFormat = " ";
			cmbConstraint.SelectedIndex = -1;			
			dtpDate.CustomFormat = " ";
			nudPriority.Value = 0;
			cmbTaskType.SelectedIndex = -1;
			txtWBSCode.Text = "";
			dudPercentComplete.SelectedIndex = -1;
			dudPercentComplete.Items.Clear();
			dudPercentComplete.Text = "";
			
			// The combo selections below match against the lists bound in PopulateControls, so
			// that method needs to have run for a task first.
			if (CurrentTask != null)
			{
				txtTaskName.Text = CurrentTask.Name;
				if (CurrentTask.Duration != null)
				{
					MPPDuration tDuration = CurrentTask.Duration;
					// Builds up to three choices, one unit above the task's duration, the duration
					// itself and one below, stopping once the counter reaches zero and then adding
					// a 0 entry. For duration 5, the list is 6, 5, 4. For 1, it is 2, 1, 0. For 0,
					// it is 1, 0.
					decimal duration = tDuration.Duration + 1;
					for (int i = 0; i < 3 && duration > 0; duration--,i++)
					{
						dudDuration.Items.Add(new MPPDuration(CurrentTask.ParentFile, duration, tDuration.Type, tDuration.Estimated, false));
					}
					if (duration <= 0)
					{
						dudDuration.Items.Add(new MPPDuration(CurrentTask.ParentFile, 0, tDuration.Type, tDuration.Estimated, false));
					}
					// For any non-negative duration the list holds at least two items, and index 1
					// is always the task's own duration.
					dudDuration.SelectedIndex = 1;
					dudDuration.Text = dudDuration.SelectedItem.ToString();
				}
				// The box is ticked only when the returned field text is exactly "Yes". Any other
				// text leaves it unticked from the reset above.
				if (CurrentTask.GetTaskFieldText(132, 255, Global.lang) == "Yes")
				{
					chkEffortDriven.Checked = true;
				}
				// Same date-pair logic as rdbDatesRadioButton_Click, so the pickers match
				// whichever radio button is already checked, by default Current.
				if (rdbCurrent.Checked)
				{
					dtpStart.CustomFormat = CurrentTask.Start != null?"'" + CurrentTask.Start.ToString(Global.app.AppSettings.DateFormat) + "'":"";
		            dtpStart.Value = CurrentTask.Start != null && CurrentTask.Start.Date > dtpStart.MinDate ? CurrentTask.Start.Date : DateTime.Now;
					dtpFinish.CustomFormat = CurrentTask.Finish != null?"'" + CurrentTask.Finish.ToString(Global.app.AppSettings.DateFormat) + "'":"";
					dtpFinish.Value = CurrentTask.Finish != null && CurrentTask.Finish.Date > dtpFinish.MinDate ? CurrentTask.Finish.Date : DateTime.Now;
				}
				if (rdbBaseline.Checked)
				{
					dtpStart.CustomFormat = CurrentTask.BaselineStart != null?"'" + CurrentTask.BaselineStart.ToString(Global.app.AppSettings.DateFormat) + "'":"";
		            dtpStart.Value = CurrentTask.BaselineStart != null && CurrentTask.BaselineStart.Date > dtpStart.MinDate ? CurrentTask.BaselineStart.Date : DateTime.Now;
					dtpFinish.CustomFormat = CurrentTask.BaselineFinish != null?"'" + CurrentTask.BaselineFinish.ToString(Global.app.AppSettings.DateFormat) + "'":"";
					dtpFinish.Value = CurrentTask.BaselineFinish != null && CurrentTask.BaselineFinish.Date > dtpFinish.MinDate ? CurrentTask.BaselineFinish.Date : DateTime.Now;
				}
				if (rdbActual.Checked)
				{				
					dtpStart.CustomFormat = CurrentTask.ActualStart != null?"'" + CurrentTask.ActualStart.ToString(Global.app.AppSettings.DateFormat) + "'":"";
		            dtpStart.Value = CurrentTask.ActualStart != null && CurrentTask.ActualStart.Date > dtpStart.MinDate ? CurrentTask.ActualStart.Date : DateTime.Now;
					dtpFinish.CustomFormat = CurrentTask.ActualFinish != null?"'" + CurrentTask.ActualFinish.ToString(Global.app.AppSettings.DateFormat) + "'":"";
					dtpFinish.Value = CurrentTask.ActualFinish != null && CurrentTask.ActualFinish.Date > dtpFinish.MinDate ? CurrentTask.ActualFinish.Date : DateTime.Now;
				}					
				// A task without a constraint shows As Soon As Possible. The value is matched
				// against the Type member of the bound items.
				cmbConstraint.SelectedValue = CurrentTask.ConstraintType != null ? CurrentTask.ConstraintType.Type : ConstraintTypeEnum.AsSoonAsPossible;
				dtpDate.CustomFormat = CurrentTask.ConstraintDate != null?"'" + CurrentTask.ConstraintDate.ToString(Global.app.AppSettings.DateFormat) + "'":"";
				dtpDate.Value = CurrentTask.ConstraintDate != null && CurrentTask.ConstraintDate.Date > dtpDate.MinDate ? CurrentTask.ConstraintDate.Date : DateTime.Now;
				// NumericUpDown throws if Priority is outside the 0 to 1000 range set in
				// InitializeComponent.
				nudPriority.Value = CurrentTask.Priority;
				// A task without a type selects the enum member whose value is 0.
				cmbTaskType.SelectedValue = CurrentTask.Type != null ? CurrentTask.Type.TaskType : (MPPTaskTypeEnum)0;
				txtWBSCode.Text = CurrentTask.WBS;
				// Same scheme as duration, in steps of 5 with the top entry capped at 100. For 100
				// the list is 100, 100, 95. For 3, it is 8, 3, 0. For 0, it is 5, 0. Index 1 is
				// the task's own percentage.
				if (CurrentTask.PercentComplete != null)
				{
					decimal percentCompt = CurrentTask.PercentComplete.Percent + 5;
					for (int i = 0; i < 3 && percentCompt > 0; percentCompt-= 5,i++)
					{
						dudPercentComplete.Items.Add(new MPPPercent(CurrentTask.ParentFile, percentCompt > 100 ? 100 : percentCompt));
					}
					if (percentCompt <= 0)
					{
						dudPercentComplete.Items.Add(new MPPPercent(CurrentTask.ParentFile, 0));
					}
					dudPercentComplete.SelectedIndex = 1;
					dudPercentComplete.Text = dudPercentComplete.SelectedItem.ToString();
				}
			}	
			
			// Handlers go back on only after every control holds its final value.
			txtTaskName.TextChanged += txtTaskName_TextChangedEvent;
			dudDuration.SelectedItemChanged += dudDuration_SelectedItemChangedEvent;
			chkEffortDriven.CheckStateChanged += chkEffortDriven_CheckChangedEvent;
			dtpStart.ValueChanged += dtpStart_ValueChangedEvent;
			dtpFinish.ValueChanged += dtpFinish_ValueChangedEvent;
			cmbTaskType.SelectedValueChanged += cmbTaskType_SelectedValueChangedEvent;
			dudPercentComplete.SelectedItemChanged += dudPercentComplete_SelectedItemChangedEvent;
			txtWBSCode.TextChanged += txtWBSCode_TextChangedEvent;
			nudPriority.ValueChanged += nudPriority_ValueChangedEvent;
			cmbConstraint.SelectedValueChanged += cmbConstraint_SelectedValueChangedEvent;
			dtpDate.ValueChanged += dtpDate_ValueChangedEvent;
		}
		/// <summary>
		/// Disables every direct child of the top panel except the one whose Name equals btnNext's.
		/// Disabling a group box also disables the controls inside it, including the radio buttons.
		/// </summary>
		public override void SetControlsState()
		{
			foreach (Control buddy in pnlTopPanel.Controls)
			{
				if (buddy.Name != btnNext.Name)
				{
					buddy.Enabled = false;
				}
			}
		}
		/// <summary>
		/// Binds the two combo boxes only when there is a current task. Without a task they keep
		/// whatever list they had.
		/// </summary>
		public override void PopulateControls()
		{
			if (CurrentTask != null)
			{				
				// Assigning DataSource changes the selection and raises SelectedValueChanged, so
				// both handlers are removed before binding.
				cmbTaskType.SelectedValueChanged -= cmbTaskType_SelectedValueChangedEvent;
				cmbConstraint.SelectedValueChanged -= cmbConstraint_SelectedValueChangedEvent;
				// ValueMember names the enum-valued property that FillTopPanel's SelectedValue
				// assignments are compared against.
				cmbTaskType.ValueMember = "TaskType";
				List<MPPTaskType> taskTypes = new List<MPPTaskType>();
				// One entry per enum value, in the order Enum.GetValues returns. Each entry is
				// built from that value's integer.
				foreach (MPPTaskTypeEnum myType in Enum.GetValues(typeof(MPPTaskTypeEnum)))
				{
					MPPTaskType myTaskType = new MPPTaskType(View.mFile, (int)myType);
					 taskTypes.Add(myTaskType);
				}
				cmbTaskType.DataSource = taskTypes;
				
				cmbConstraint.ValueMember = "Type";
				List<MPPConstraintType> constList = new List<MPPConstraintType>();
				foreach (ConstraintTypeEnum myType in Enum.GetValues(typeof(ConstraintTypeEnum)))
				{

					MPPConstraintType myConstType = new MPPConstraintType(Global.app.mFile, (int)myType);
					constList.Add(myConstType);
				}
				cmbConstraint.DataSource = constList;
				cmbTaskType.SelectedValueChanged -= cmbTaskType_SelectedValueChangedEvent;
				cmbConstraint.SelectedValueChanged -= cmbConstraint_SelectedValueChangedEvent;
			}
		}
		/// <summary>
		/// Releases components only on an explicit Dispose, when disposing is true, and then lets
		/// the base class release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>		
		void InitializeComponent()
		{		    
            this.dudPercentComplete_SelectedItemChangedEvent = new System.EventHandler(this.dudPercentComplete_SelectedItemChanged);
            this.cmbTaskType_SelectedValueChangedEvent = new System.EventHandler(this.cmbTaskType_SelectedValueChanged);
            this.dtpFinish_ValueChangedEvent = new System.EventHandler(this.dtpFinish_ValueChanged);
            this.dtpStart_ValueChangedEvent = new System.EventHandler(this.dtpStart_ValueChanged);
            this.chkEffortDriven_CheckChangedEvent = new System.EventHandler(this.chkEffortDriven_CheckedChanged);
            this.dudDuration_SelectedItemChangedEvent = new System.EventHandler(this.dudDuration_SelectedItemChanged);
            this.txtTaskName_TextChangedEvent = new System.EventHandler(this.txtTaskName_TextChanged);
            this.txtWBSCode_TextChangedEvent = new System.EventHandler(this.txtWBSCode_TextChanged);
            this.cmbConstraint_SelectedValueChangedEvent = new System.EventHandler(this.cmbConstraint_SelectedValueChanged);
            this.dtpDate_ValueChangedEvent = new System.EventHandler(this.dtpDate_ValueChanged);
            this.nudPriority_ValueChangedEvent = new System.EventHandler(this.nudPriority_ValueChanged);
            this.lblTaskName = new System.Windows.Forms.Label();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.dudDuration = new System.Windows.Forms.DomainUpDown();
            this.chkEffortDriven = new TalvaDor.HCheckBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblFinish = new System.Windows.Forms.Label();
            this.dtpFinish = new System.Windows.Forms.DateTimePicker();
            this.lblTaskType = new System.Windows.Forms.Label();
            this.cmbTaskType = new TalvaDor.HComboBox();
            this.lblPercentComplete = new System.Windows.Forms.Label();
            this.dudPercentComplete = new System.Windows.Forms.DomainUpDown();
            this.grbDates = new System.Windows.Forms.GroupBox();
            this.rdbActual = new System.Windows.Forms.RadioButton();
            this.rdbBaseline = new System.Windows.Forms.RadioButton();
            this.rdbCurrent = new System.Windows.Forms.RadioButton();
            this.grbConstraint = new System.Windows.Forms.GroupBox();
            this.cmbConstraint = new TalvaDor.HComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblPriority = new System.Windows.Forms.Label();
            this.nudPriority = new System.Windows.Forms.NumericUpDown();
            this.lblWBSCode = new System.Windows.Forms.Label();
            this.txtWBSCode = new System.Windows.Forms.TextBox();
            this.pnlTopPanel.SuspendLayout();
            this.grbDates.SuspendLayout();
            this.grbConstraint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriority)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTopPanel
            // 
            this.pnlTopPanel.Controls.Add(this.lblTaskName);
            this.pnlTopPanel.Controls.Add(this.txtTaskName);
            this.pnlTopPanel.Controls.Add(this.lblDuration);
            this.pnlTopPanel.Controls.Add(this.dudDuration);
            this.pnlTopPanel.Controls.Add(this.chkEffortDriven);
            this.pnlTopPanel.Controls.Add(this.grbDates);
            this.pnlTopPanel.Controls.Add(this.grbConstraint);
            this.pnlTopPanel.Controls.Add(this.lblPriority);
            this.pnlTopPanel.Controls.Add(this.nudPriority);
            this.pnlTopPanel.Controls.Add(this.lblTaskType);
            this.pnlTopPanel.Controls.Add(this.cmbTaskType);
            this.pnlTopPanel.Controls.Add(this.lblWBSCode);
            this.pnlTopPanel.Controls.Add(this.txtWBSCode);
            this.pnlTopPanel.Controls.Add(this.lblPercentComplete);
            this.pnlTopPanel.Controls.Add(this.dudPercentComplete);
            this.pnlTopPanel.Controls.SetChildIndex(this.dudPercentComplete, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.lblPercentComplete, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.txtWBSCode, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.lblWBSCode, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.cmbTaskType, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.lblTaskType, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.nudPriority, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.lblPriority, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.grbConstraint, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.grbDates, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.chkEffortDriven, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.dudDuration, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.lblDuration, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.txtTaskName, 0);
            this.pnlTopPanel.Controls.SetChildIndex(this.lblTaskName, 0);
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.Location = new System.Drawing.Point(0, 0);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(100, 23);
            this.lblTaskName.TabIndex = 2;
            this.lblTaskName.Text = "Name:";
            // 
            // txtTaskName
            // 
            this.txtTaskName.BackColor = System.Drawing.Color.White;
            this.txtTaskName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTaskName.Location = new System.Drawing.Point(0, 0);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.ReadOnly = true;
            this.txtTaskName.Size = new System.Drawing.Size(100, 20);
            this.txtTaskName.TabIndex = 3;
            this.txtTaskName.TextChanged += this.txtTaskName_TextChangedEvent;
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(0, 0);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(100, 23);
            this.lblDuration.TabIndex = 4;
            this.lblDuration.Text = "Duration:";
            // 
            // dudDuration
            // 
            this.dudDuration.Enabled = false;
            this.dudDuration.Location = new System.Drawing.Point(0, 0);
            this.dudDuration.Name = "nudDuration";
            this.dudDuration.Size = new System.Drawing.Size(120, 20);
            this.dudDuration.TabIndex = 5;
            this.dudDuration.SelectedItemChanged += this.dudDuration_SelectedItemChangedEvent;
            // 
            // chkEffortDriven
            // 
            this.chkEffortDriven.AutoSize = true;
            this.chkEffortDriven.Enabled = false;
            this.chkEffortDriven.Location = new System.Drawing.Point(0, 0);
            this.chkEffortDriven.Name = "chkEffortDriven";
            this.chkEffortDriven.Size = new System.Drawing.Size(104, 24);
            this.chkEffortDriven.TabIndex = 6;
            this.chkEffortDriven.Text = "&Effort driven";
            this.chkEffortDriven.CheckedChanged += this.chkEffortDriven_CheckChangedEvent;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(0, 0);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(100, 23);
            this.lblStart.TabIndex = 7;
            this.lblStart.Text = "Start:";
            // 
            // dtpStart
            // 
            this.dtpStart.Enabled = false;
            this.dtpStart.Location = new System.Drawing.Point(0, 0);
            this.dtpStart.Name = "cmbStart";
            this.dtpStart.Size = new System.Drawing.Size(121, 21);
            this.dtpStart.TabIndex = 8;
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.ValueChanged += this.dtpStart_ValueChangedEvent;
            // 
            // lblFinish
            // 
            this.lblFinish.AutoSize = true;
            this.lblFinish.Location = new System.Drawing.Point(0, 0);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(100, 23);
            this.lblFinish.TabIndex = 9;
            this.lblFinish.Text = "Finish:";
            // 
            // dtpFinish
            // 
            this.dtpFinish.Enabled = false;
            this.dtpFinish.Location = new System.Drawing.Point(0, 0);
            this.dtpFinish.Name = "cmbFinish";
            this.dtpFinish.Size = new System.Drawing.Size(121, 21);
            this.dtpFinish.TabIndex = 10;
            this.dtpFinish.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFinish.ValueChanged += this.dtpFinish_ValueChangedEvent;
            // 
            // lblTaskType
            // 
            this.lblTaskType.AutoSize = true;
            this.lblTaskType.Location = new System.Drawing.Point(0, 0);
            this.lblTaskType.Name = "lblTaskType";
            this.lblTaskType.Size = new System.Drawing.Size(100, 23);
            this.lblTaskType.TabIndex = 11;
            this.lblTaskType.Text = "Task Type:";
            // 
            // cmbTaskType
            // 
            this.cmbTaskType.Enabled = false;
            this.cmbTaskType.Location = new System.Drawing.Point(0, 0);
            this.cmbTaskType.Name = "cmbTaskType";
            this.cmbTaskType.Size = new System.Drawing.Size(121, 21);
            this.cmbTaskType.TabIndex = 12;
            this.cmbTaskType.SelectedValueChanged += this.cmbTaskType_SelectedValueChangedEvent;
            // 
            // lblPercentComplete
            // 
            this.lblPercentComplete.AutoSize = true;
            this.lblPercentComplete.Location = new System.Drawing.Point(0, 0);
            this.lblPercentComplete.Name = "lblPercentComplete";
            this.lblPercentComplete.Size = new System.Drawing.Size(100, 23);
            this.lblPercentComplete.TabIndex = 13;
            this.lblPercentComplete.Text = "% Complete:";
            // 
            // dudPercentComplete
            // 
            this.dudPercentComplete.Enabled = false;
            this.dudPercentComplete.Location = new System.Drawing.Point(0, 0);
            this.dudPercentComplete.Name = "nudPercentComplete";
            this.dudPercentComplete.Size = new System.Drawing.Size(120, 20);
            this.dudPercentComplete.TabIndex = 14;
            this.dudPercentComplete.SelectedItemChanged += this.dudPercentComplete_SelectedItemChangedEvent;
            // 
            // grbDates
            // 
            this.grbDates.Controls.Add(this.lblStart);
            this.grbDates.Controls.Add(this.dtpStart);
            this.grbDates.Controls.Add(this.lblFinish);
            this.grbDates.Controls.Add(this.dtpFinish);
            this.grbDates.Controls.Add(this.rdbActual);
            this.grbDates.Controls.Add(this.rdbBaseline);
            this.grbDates.Controls.Add(this.rdbCurrent);
            this.grbDates.Location = new System.Drawing.Point(0, 0);
            this.grbDates.Name = "grbDates";
            this.grbDates.Size = new System.Drawing.Size(200, 100);
            this.grbDates.TabIndex = 7;
            this.grbDates.TabStop = false;
            this.grbDates.Text = "Dates";
            // 
            // rdbActual
            // 
            this.rdbActual.AutoSize = true;
            this.rdbActual.Location = new System.Drawing.Point(0, 0);
            this.rdbActual.Name = "rdbActual";
            this.rdbActual.Size = new System.Drawing.Size(104, 24);
            this.rdbActual.TabIndex = 11;
            this.rdbActual.Text = "&Actual";
            this.rdbActual.Click += this.rdbDatesRadioButton_Click;
            // 
            // rdbBaseline
            // 
            this.rdbBaseline.AutoSize = true;
            this.rdbBaseline.Location = new System.Drawing.Point(0, 0);
            this.rdbBaseline.Name = "rdbBaseline";
            this.rdbBaseline.Size = new System.Drawing.Size(104, 24);
            this.rdbBaseline.TabIndex = 12;
            this.rdbBaseline.Text = "Base&line";
            this.rdbBaseline.Click += this.rdbDatesRadioButton_Click;
            // 
            // rdbCurrent
            // 
            this.rdbCurrent.AutoSize = true;
            this.rdbCurrent.Checked = true;
            this.rdbCurrent.Location = new System.Drawing.Point(0, 0);
            this.rdbCurrent.Name = "rdbCurrent";
            this.rdbCurrent.Size = new System.Drawing.Size(104, 24);
            this.rdbCurrent.TabIndex = 13;
            this.rdbCurrent.Text = "C&urrent";
            this.rdbCurrent.Click += this.rdbDatesRadioButton_Click;
            // 
            // grbConstraint
            // 
            this.grbConstraint.Controls.Add(this.cmbConstraint);
            this.grbConstraint.Controls.Add(this.lblDate);
            this.grbConstraint.Controls.Add(this.dtpDate);
            this.grbConstraint.Location = new System.Drawing.Point(0, 0);
            this.grbConstraint.Name = "grbConstraint";
            this.grbConstraint.Size = new System.Drawing.Size(200, 100);
            this.grbConstraint.TabIndex = 8;
            this.grbConstraint.TabStop = false;
            this.grbConstraint.Text = "&Constraint";
            // 
            // cmbConstraint
            // 
            this.cmbConstraint.Enabled = false;
            this.cmbConstraint.Location = new System.Drawing.Point(0, 0);
            this.cmbConstraint.Name = "cmbContstraint";
            this.cmbConstraint.Size = new System.Drawing.Size(121, 21);
            this.cmbConstraint.TabIndex = 0;
            this.cmbConstraint.SelectedValueChanged += this.cmbConstraint_SelectedValueChangedEvent;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(0, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 23);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "Da&te";
            // 
            // dtpDate
            // 
            this.dtpDate.Enabled = false;
            this.dtpDate.Location = new System.Drawing.Point(0, 0);
            this.dtpDate.Name = "cmbDate";
            this.dtpDate.Size = new System.Drawing.Size(121, 21);
            this.dtpDate.TabIndex = 2;
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.ValueChanged += this.dtpDate_ValueChangedEvent;
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(0, 0);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(100, 23);
            this.lblPriority.TabIndex = 9;
            this.lblPriority.Text = "Priorit&y";
            // 
            // nudPriority
            // 
            this.nudPriority.Enabled = false;
            this.nudPriority.Location = new System.Drawing.Point(0, 0);
            this.nudPriority.Name = "nudPriority";
            this.nudPriority.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPriority.Size = new System.Drawing.Size(120, 20);
            this.nudPriority.TabIndex = 10;
            this.nudPriority.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudPriority.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPriority.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudPriority.ValueChanged += this.nudPriority_ValueChangedEvent;
            // 
            // lblWBSCode
            // 
            this.lblWBSCode.AutoSize = true;
            this.lblWBSCode.Location = new System.Drawing.Point(0, 0);
            this.lblWBSCode.Name = "lblWBSCode";
            this.lblWBSCode.Size = new System.Drawing.Size(100, 23);
            this.lblWBSCode.TabIndex = 13;
            this.lblWBSCode.Text = "W&BS Code";
            // 
            // txtWBSCode
            // 
            this.txtWBSCode.BackColor = System.Drawing.Color.White;
            this.txtWBSCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWBSCode.ReadOnly = true;
            this.txtWBSCode.Location = new System.Drawing.Point(0, 0);
            this.txtWBSCode.Name = "txtWBSCode";
            this.txtWBSCode.Size = new System.Drawing.Size(100, 20);
            this.txtWBSCode.TabIndex = 14;
            this.txtWBSCode.TextChanged += this.txtWBSCode_TextChangedEvent;
            // 
            // STaskDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "STaskDetailsForm";
            this.TopPanelHeight = 140;
            this.ClientSizeChanged += new System.EventHandler(this.STaskDetailsForm_ClientSizeChanged);
            this.pnlTopPanel.ResumeLayout(false);
            this.pnlTopPanel.PerformLayout();
            this.grbDates.ResumeLayout(false);
            this.grbConstraint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPriority)).EndInit();
            this.ResumeLayout(false);

		}
		/// <summary>
		/// Controls created and parented in InitializeComponent. Their positions and widths are all
		/// reset by TopPanelResized.
		/// </summary>
		Label lblTaskName;
		TextBox txtTaskName;
		Label lblDuration;
		DomainUpDown dudDuration;
		HCheckBox chkEffortDriven;
		Label lblStart;
		DateTimePicker dtpStart;	
		Label lblFinish;
		DateTimePicker dtpFinish;
		Label lblTaskType;
		HComboBox cmbTaskType;
		Label lblPercentComplete;
		DomainUpDown dudPercentComplete;
		GroupBox grbDates;
		GroupBox grbConstraint;	
		RadioButton rdbActual;
		RadioButton rdbBaseline;
		RadioButton rdbCurrent;
		HComboBox cmbConstraint;
		Label lblDate;
		DateTimePicker dtpDate;
		Label lblPriority;
		NumericUpDown nudPriority;
		Label lblWBSCode;
		TextBox txtWBSCode;

		System.ComponentModel.IContainer components = null;
		
	}
}
