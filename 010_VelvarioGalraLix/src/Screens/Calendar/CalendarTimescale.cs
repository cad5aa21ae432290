/*
 * Shows a modal dialog that lists the given calendars in a combo box and, when OK is pressed,
 * stores the chosen calendar's UniqueID in SelectedCalendar for the caller to read. The
 * constructor calls SetLanguage before it fills the list, so the built-in calendar names and the
 * project-calendar suffix come out translated. ProcessDialogKey makes Escape and Enter behave like
 * the Cancel and OK buttons.
 */
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using TalvaDor;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Screens.Calendar
{
	/// <summary>
	/// Summary description for CalendarTimescale.
	/// </summary>
	public class CalendarTimescale : System.Windows.Forms.Form
	{
		public int SelectedCalendar;

		private ArrayList calendars;

		private HButton buttonOK;
		private HButton buttonCancel;
		private HButton buttonHelp;
		private HLabel label;
		private HComboBox comboBoxCalendars;

		private System.ComponentModel.Container components = null;

		private string m_Cal_None = "None";
		private string m_Cal_Standard = "Standard";
		private string m_Cal_NightShift = "Night Shift";
		private string m_Cal_24Hours = "24 Hours";
		private string m_ProjCal = "Project Calendar";

		public CalendarTimescale(ArrayList Calendars,
			int ProjectCalendar,
			int CurrentCalendar)
		{
			InitializeComponent();

			SetLanguage(false);

			string aux = "";
			// Stays 0 when no calendar matches CurrentCalendar, so the first entry is then
			// preselected.
			int iSelectedIndex = 0;
			int count = 0;
			foreach(MPXCalendar g in Calendars)
			{
				if(g.Name != null)
				{
					aux = g.Name.Trim();
					// Only these four built-in names are replaced with their localized text; any
					// other name is shown trimmed but otherwise unchanged.
					if(aux == "None")
						aux = m_Cal_None;
					else if(aux == "Standard")
						aux = m_Cal_Standard;
					else if(aux == "Night Shift")
						aux = m_Cal_NightShift;
					else if(aux == "24 Hours")
						aux = m_Cal_24Hours;

					// For example, a calendar named "Standard" whose UniqueID equals
					// ProjectCalendar appears as "Standard (Project Calendar)" in English.
					comboBoxCalendars.Items.Add(aux  +
						((g.UniqueID == ProjectCalendar) ? " (" + m_ProjCal + ")" : ""));
					if(g.UniqueID == CurrentCalendar)
						iSelectedIndex = count;
					count++;
				}
			}

			comboBoxCalendars.SelectedIndex = iSelectedIndex;
			calendars = Calendars;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new TalvaDor.HButton();
			this.buttonCancel = new TalvaDor.HButton();
			this.buttonHelp = new TalvaDor.HButton();
			this.label = new TalvaDor.HLabel();
			this.comboBoxCalendars = new TalvaDor.HComboBox();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(200, 70);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(285, 70);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(10, 70);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// label
			// 
			this.label.Location = new System.Drawing.Point(10, 16);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(125, 32);
			this.label.TabIndex = 2;
			this.label.Text = "Show working time for:";
			this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxCalendars
			// 
			this.comboBoxCalendars.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCalendars.Location = new System.Drawing.Point(140, 22);
			this.comboBoxCalendars.Name = "comboBoxCalendars";
			this.comboBoxCalendars.Size = new System.Drawing.Size(220, 21);
			this.comboBoxCalendars.TabIndex = 0;
			// 
			// CalendarTimescale
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoSize = true;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(370, 103);
			this.Controls.Add(this.comboBoxCalendars);
			this.Controls.Add(this.label);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.Name = "CalendarTimescale";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.DoubleBuffered = true;
			this.Text = "Timescale";
			this.ResumeLayout(false);

		}
		#endregion		

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Runs before the dialog closes with DialogResult.OK, so the caller can read
			// SelectedCalendar after ShowDialog returns.
			SelectedCalendar = ((MPXCalendar)calendars[comboBoxCalendars.SelectedIndex]).UniqueID;
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(126));
		}

		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			// Escape with no modifier keys cancels and closes; returning true stops any further
			// handling of the key.
			if (Control.ModifierKeys == 0 && keyData == System.Windows.Forms.Keys.Escape)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();

				return true;
			}
			else if (Control.ModifierKeys == 0 && keyData == System.Windows.Forms.Keys.Return && this.ActiveControl != buttonCancel && this.ActiveControl != buttonHelp)
			{
				// Enter with no modifiers acts as OK unless focus is on Cancel or Help.
				// buttonOK_Click is called directly so that SelectedCalendar is set before the
				// dialog closes.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;

				buttonOK_Click(this, new System.EventArgs());
				this.Close();

				return true;
			}

			return base.ProcessDialogKey(keyData);
		}

		public void SetLanguage(bool ByPass)
		{
			// With ByPass set, the dictionary texts are loaded even when Global.Language is "En";
			// otherwise English keeps the designer defaults.
			if(ByPass || (!ByPass && Global.Language != "En"))
			{
				this.Text = Global.lang.FENVEVEXDictionary["kFRMTimescale"].ToString();
				label.Text = Global.lang.FENVEVEXDictionary["kFRMTimescale_Calendar_Msg1"].ToString() ;

				m_Cal_None = Global.lang.FENVEVEXDictionary["kcalendar_none"].ToString();
				m_Cal_Standard = Global.lang.FENVEVEXDictionary["kcalendar_standard"].ToString();
				m_Cal_NightShift = Global.lang.FENVEVEXDictionary["kcalendar_nightsft"].ToString();
				m_Cal_24Hours = Global.lang.FENVEVEXDictionary["kcalendar_24hrs"].ToString();
				m_ProjCal = Global.lang.FENVEVEXDictionary["kFRMCal_ProjCal"].ToString();

				buttonOK.Text = Global.lang.FENVEVEXDictionary["kOK"].ToString();
				buttonCancel.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
				buttonHelp.Text = Global.lang.FENVEVEXDictionary["kHelp"].ToString();            
			}
		}
	}
}
