/*
 * A modal dialog that asks how to resolve a task date conflict and stores the answer in the public
 * result field, which the caller reads once the dialog closes. The constructor builds the controls
 * and sets their text from the alert type. For WEEKEND or HOLIDAY it also shows a third option
 * with seven day checkboxes, filled from the project calendar. Choosing that option enables the
 * checkboxes. OK turns the checked radio button into an AlertResult and, for the third option,
 * writes changed days back to the calendar.
 */
using System;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using static ValdeTra.Mpp.MPPFile;
using TalvaDor;

namespace Velvario.GalraLix.Forms
{
	public class Alert : Form
	{
		private TalvaDor.HLabel labelMessage;
		private TalvaDor.HLabel labelCan;
		private TalvaDor.HRadioButton radioButton1;
		private TalvaDor.HRadioButton radioButton2;
		private TalvaDor.HButton buttonOK;
		private TalvaDor.HButton buttonCancel;
		private TalvaDor.HRadioButton radioButton3;

		private TalvaDor.HCheckBox cbMon;
		private TalvaDor.HCheckBox cbTue;
		private TalvaDor.HCheckBox cbThu;
		private TalvaDor.HCheckBox cbFri;
		private TalvaDor.HCheckBox cbSat;
		private TalvaDor.HCheckBox cbSun;
		private TalvaDor.HCheckBox cbWed;
		/// <summary>
		/// Starts as CANCEL, and only buttonOK_Click changes it, so closing through Cancel, Escape
		/// or the title bar leaves CANCEL.
		/// </summary>
		public AlertResult result;
		private AlertType _type; 

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Alert(AlertType type)
		{
			Load += (s,e)=> { Tracking.Track_DialogOpened(this.GetType().Name); };

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			result = AlertResult.CANCEL;

			_type = type;
			// SetLanguage must run after InitializeComponent, which creates the controls it writes
			// to, and after _type is set, because it picks its key prefix from _type.
			SetLanguage();
			if (type == AlertType.WEEKEND || type == AlertType.HOLIDAY)
			{
				this.radioButton3.Visible = true;
				this.cbMon.Visible = true;
				this.cbTue.Visible = true;
				this.cbWed.Visible = true;
				this.cbThu.Visible = true;
				this.cbFri.Visible = true;
				this.cbSat.Visible = true;
				this.cbSun.Visible = true;

				// The handler is attached only in this branch; for other types the hidden
				// checkboxes keep the Enabled = false set by the designer.
				this.radioButton3.CheckedChanged += new System.EventHandler(this.RadioButton3_CheckedChanged);

				MPXCalendar cal = Global.app.mFile.GetProjectCalendar();

				// Show current working day values (as edited by user) as default values in the dialog box
				this.cbSun.Checked = cal.isWorkingDay(1);
				// The calendar numbers days from 1 for Sunday to 7 for Saturday; buttonOK_Click
				// uses the same mapping when it writes them back.
				this.cbMon.Checked = cal.isWorkingDay(2);
				this.cbTue.Checked = cal.isWorkingDay(3);
				this.cbWed.Checked = cal.isWorkingDay(4);
				this.cbThu.Checked = cal.isWorkingDay(5);
				this.cbFri.Checked = cal.isWorkingDay(6);
				this.cbSat.Checked = cal.isWorkingDay(7);
			}
			else
			{
				this.radioButton3.Visible = false;
				this.cbMon.Visible = false;
				this.cbTue.Visible = false;
				this.cbWed.Visible = false;
				this.cbThu.Visible = false;
				this.cbFri.Visible = false;
				this.cbSat.Visible = false;
				this.cbSun.Visible = false;
			}

		}

		private void RadioButton3_CheckedChanged(object sender, EventArgs e)
		{
			// Selecting radioButton1 or radioButton2 unchecks radioButton3 and fires this handler,
			// which disables the checkboxes again.
			this.cbMon.Enabled = this.radioButton3.Checked;
			this.cbTue.Enabled = this.radioButton3.Checked;
			this.cbWed.Enabled = this.radioButton3.Checked;
			this.cbThu.Enabled = this.radioButton3.Checked;
			this.cbFri.Enabled = this.radioButton3.Checked;
			this.cbSat.Enabled = this.radioButton3.Checked;
			this.cbSun.Enabled = this.radioButton3.Checked;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			//Perform the selection
			result = AlertResult.MOVE;

			// The MOVE set above applies only if no radio button is checked; InitializeComponent
			// checks radioButton1 by default.
			if (radioButton1.Checked)
				result = AlertResult.MOVE;
			else if (radioButton2.Checked)
				result = AlertResult.KEEP;
			else if (radioButton3.Checked)
				result = AlertResult.ADJUST;

			if (this.radioButton3.Checked)
			{
				// update the default calendar with the selected values
				MPXCalendar cal = Global.app.mFile.GetProjectCalendar();

				// A day is written only when its checkbox differs from the calendar. For example,
				// if Saturday is unchecked and day 7 is already non-working, no call is made for
				// day 7.
				if (cal.isWorkingDay(2) != this.cbMon.Checked)
				{
					cal.SetWorkingDay(2, this.cbMon.Checked, true);
				}

				if (cal.isWorkingDay(3) != this.cbTue.Checked)
				{
					cal.SetWorkingDay(3, this.cbTue.Checked, true);
				}

				if (cal.isWorkingDay(4) != this.cbWed.Checked)
				{
					cal.SetWorkingDay(4, this.cbWed.Checked, true);
				}

				if (cal.isWorkingDay(5) != this.cbThu.Checked)
				{
					cal.SetWorkingDay(5, this.cbThu.Checked, true);
				}

				if (cal.isWorkingDay(6) != this.cbFri.Checked)
				{
					cal.SetWorkingDay(6, this.cbFri.Checked, true);
				}

				if (cal.isWorkingDay(7) != this.cbSat.Checked)
				{
					cal.SetWorkingDay(7, this.cbSat.Checked, true);
				}

				if (cal.isWorkingDay(1) != this.cbSun.Checked)
				{
					cal.SetWorkingDay(1, this.cbSun.Checked, true);
				}
			}

			Close();
		}

		private void SetLanguage()
		{
			//Language support
			string s = "kAlert_";
			// For any other type, s stays "kAlert_", so the lookups below use keys such as
			// "kAlert_Message".
			switch (_type)
			{
				case AlertType.WEEKEND:
					s += "StartNonWprking_";
					break;
				case AlertType.HOLIDAY:
					s += "FinishNonWowrking_";
					break;
				case AlertType.BEFOREPROJECTSTART:
					s += "BeforeProjectStart_";
					break;
			}
			this.Text                = Global.app.Lang.ValueForKey("kAlert");
			buttonOK.Text            = Global.app.Lang.ValueForKey("kOK");
			buttonCancel.Text        = Global.app.Lang.ValueForKey("kCancel");
			this.labelCan.Text       = Global.app.Lang.ValueForKey("kAlert_Can");
			this.labelMessage.Text   = Global.app.Lang.ValueForKey(s + "Message");
			this.radioButton1.Text   = Global.app.Lang.ValueForKey(s + "DefaultOption");
			this.radioButton2.Text   = Global.app.Lang.ValueForKey(s + "SecondOption");

			this.radioButton3.Text   = Global.app.Lang.ValueForKey("kAlert_AdjustDefaultWorkingDays");
			this.cbMon.Text           = Global.app.Lang.ValueForKey("kDay_Monday");
			this.cbTue.Text          = Global.app.Lang.ValueForKey("kDay_Tuesday");
			this.cbWed.Text        = Global.app.Lang.ValueForKey("kDay_Wednesday");
			this.cbThu.Text         = Global.app.Lang.ValueForKey("kDay_Thursday");
			this.cbFri.Text           = Global.app.Lang.ValueForKey("kDay_Friday");
			this.cbSat.Text       = Global.app.Lang.ValueForKey("kDay_Saturday");
			this.cbSun.Text         = Global.app.Lang.ValueForKey("kDay_Sunday");
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if ((ModifierKeys == Keys.None) && (keyData == Keys.Escape))
			{				
				// Escape with no modifier keys closes without calling buttonOK_Click, so result
				// stays CANCEL.
				DialogResult = DialogResult.Cancel;

				Close();
				return true;
			}
			else if ((ModifierKeys == Keys.None) && (keyData == Keys.Return) && (ActiveControl != buttonCancel))
			{
				// Enter with no modifier keys runs the same OK logic as a click, unless Cancel has
				// focus; in that case base handling lets Cancel act.
				buttonOK_Click(this, new EventArgs());
				DialogResult = DialogResult.OK;

				Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The designer layout disables all day checkboxes at first and makes OK and Cancel the
		/// accept and cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelMessage = new TalvaDor.HLabel();
			this.labelCan = new TalvaDor.HLabel();
			this.radioButton1 = new TalvaDor.HRadioButton();
			this.radioButton2 = new TalvaDor.HRadioButton();
			this.buttonOK = new TalvaDor.HButton();
			this.buttonCancel = new TalvaDor.HButton();
			this.radioButton3 = new TalvaDor.HRadioButton();

			this.cbMon = new TalvaDor.HCheckBox();
			this.cbTue = new TalvaDor.HCheckBox();
			this.cbWed = new TalvaDor.HCheckBox();
			this.cbThu = new TalvaDor.HCheckBox();
			this.cbFri = new TalvaDor.HCheckBox();
			this.cbSat = new TalvaDor.HCheckBox();
			this.cbSun = new TalvaDor.HCheckBox();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.AutoSize = true;
			this.labelMessage.Location = new System.Drawing.Point(10, 10);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(224, 13);
			this.labelMessage.TabIndex = 0;
			this.labelMessage.Text = "You moved task to start on a nonworking day.";
			// 
			// labelCan
			// 
			this.labelCan.AutoSize = true;
			this.labelCan.Location = new System.Drawing.Point(10, 44);
			this.labelCan.Name = "labelCan";
			this.labelCan.Size = new System.Drawing.Size(50, 13);
			this.labelCan.TabIndex = 1;
			this.labelCan.Text = "You can:";
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(35, 70);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(191, 17);
			this.radioButton1.TabIndex = 2;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Move task to the next working day.";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(35, 94);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(143, 17);
			this.radioButton2.TabIndex = 3;
			this.radioButton2.Text = "Make this a working day.";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(89, 206);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 12;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(316, 206);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(35, 118);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(175, 17);
			this.radioButton3.TabIndex = 4;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "Adjust the default working days:";
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// cbMon
			// 
			this.cbMon.Enabled = false;
			this.cbMon.Location = new System.Drawing.Point(50, 144);
			this.cbMon.Name = "cbMon";
			this.cbMon.Size = new System.Drawing.Size(90, 17);
			this.cbMon.TabIndex = 5;
			this.cbMon.Text = "Monday";
			this.cbMon.UseVisualStyleBackColor = true;
			// 
			// cbTue
			// 
			this.cbTue.Enabled = false;
			this.cbTue.Location = new System.Drawing.Point(146, 144);
			this.cbTue.Name = "cbTue";
			this.cbTue.Size = new System.Drawing.Size(90, 17);
			this.cbTue.TabIndex = 6;
			this.cbTue.Text = "Tuesday";
			this.cbTue.UseVisualStyleBackColor = true;
			// 
			// cbWed
			// 
			this.cbWed.Enabled = false;
			this.cbWed.Location = new System.Drawing.Point(242, 144);
			this.cbWed.Name = "cbWed";
			this.cbWed.Size = new System.Drawing.Size(90, 17);
			this.cbWed.TabIndex = 7;
			this.cbWed.Text = "Wednesday";
			this.cbWed.UseVisualStyleBackColor = true;
			// 
			// cbThu
			// 
			this.cbThu.Enabled = false;
			this.cbThu.Location = new System.Drawing.Point(338, 144);
			this.cbThu.Name = "cbThu";
			this.cbThu.Size = new System.Drawing.Size(90, 17);
			this.cbThu.TabIndex = 8;
			this.cbThu.Text = "Thursday";
			this.cbThu.UseVisualStyleBackColor = true;
			// 
			// cbFri
			// 
			this.cbFri.Enabled = false;
			this.cbFri.Location = new System.Drawing.Point(434, 144);
			this.cbFri.Name = "cbFri";
			this.cbFri.Size = new System.Drawing.Size(90, 17);
			this.cbFri.TabIndex = 9;
			this.cbFri.Text = "Friday";
			this.cbFri.UseVisualStyleBackColor = true;
			// 
			// cbSat
			// 
			this.cbSat.Enabled = false;
			this.cbSat.Location = new System.Drawing.Point(50, 167);
			this.cbSat.Name = "cbSat";
			this.cbSat.Size = new System.Drawing.Size(90, 17);
			this.cbSat.TabIndex = 10;
			this.cbSat.Text = "Saturday";
			this.cbSat.UseVisualStyleBackColor = true;
			// 
			// cbSun
			// 
			this.cbSun.Enabled = false;
			this.cbSun.Location = new System.Drawing.Point(146, 167);
			this.cbSun.Name = "cbSun";
			this.cbSun.Size = new System.Drawing.Size(90, 17);
			this.cbSun.TabIndex = 11;
			this.cbSun.Text = "Sunday";
			this.cbSun.UseVisualStyleBackColor = true;
			// 
			// Alert
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(528, 241);
			this.Controls.Add(this.cbSun);
			this.Controls.Add(this.cbSat);
			this.Controls.Add(this.cbFri);
			this.Controls.Add(this.cbThu);
			this.Controls.Add(this.cbWed);
			this.Controls.Add(this.cbTue);
			this.Controls.Add(this.cbMon);
			this.Controls.Add(this.radioButton3);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.labelCan);
			this.Controls.Add(this.labelMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Alert";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Alert";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
