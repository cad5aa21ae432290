/*
 * Shows the views stored in an MPP file as a sorted list and lets the user switch to one, create a
 * new one, or edit a custom one. View keys are converted to display names when the list is filled
 * and converted back when the selection is read, so the two calendar-name mappings must stay
 * inverse to each other. The New and Edit dialogs refill the list and reselect the resulting view
 * name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Forms
{
	/// <summary>
	/// Summary description for MoreViews.
	/// </summary>
	public class MoreViews : System.Windows.Forms.Form
	{
		private TalvaDor.HListBox listBoxViews;
		/// <summary>
		/// Source of the view dictionary and the language table used for calendar name mapping; set
		/// once in the constructor.
		/// </summary>
		private ValdeTra.Mpp.MPPFile mFile;
		private HButton buttonCancel;
		private HButton buttonApply;
		private HButton buttonHelp;
		private TalvaDor.HLabel labelViews;
		private HButton buttonNew;
		private HButton buttonEdit;
		/// <summary>
		/// Designer
		/// </summary>
		private System.ComponentModel.Container components = null;
		public MoreViews(ValdeTra.Mpp.MPPFile mppFile, string ViewName)
        {
            Load += (s, e) => { ValdeTra.src.support.Tracking.Tracking.Track_DialogOpened(GetType().Name); };

            InitializeComponent();
			mFile = mppFile;
			// Subscribed before FillViewNames so that the selection made during filling already
			// enables or disables the Edit button.
			listBoxViews.SelectedIndexChanged+=new EventHandler(ListBoxViews_SelectedIndexChanged);
			FillViewNames(ViewName);

			SetLanguage(false);
		}

        /// <summary>
        /// Maps a stored view key to its display name: the calendar key is shown under the MS
        /// calendar label, and the enhanced calendar key is shown under the plain calendar label.
        /// </summary>
        private string GetCorectCalendarViewName(string calendarViewName)
        {
            string calendarView = calendarViewName;
            if (calendarView.Equals(mFile.Lang.ValueForKey("kView_Calendar")))
            {
                calendarView = mFile.Lang.ValueForKey("kView_MSCalendar");
            }
            else if (calendarView.Equals(mFile.Lang.ValueForKey("kView_EnhancedCalendar")))
            {
                calendarView = mFile.Lang.ValueForKey("kView_Calendar");
            }
            return calendarView;
        }

		private void FillViewNames(string currentViewName)
		{
			listBoxViews.Items.Clear();
            // The names are collected in a list, so keys skipped by the loop below leave no empty slots.
            System.Collections.Generic.List<object> names = new System.Collections.Generic.List<object>();
			foreach (object o in mFile.Views.Keys)
			{
                // The "Enterprise Team Planner" key is left out only when Global.Enterprise is
                // true; every other key is listed.
                if (!((o as string) == "Enterprise Team Planner" && Global.Enterprise))
                {
                    names.Add(GetCorectCalendarViewName(o as string));
                }
			}
			object[] objs = names.ToArray();
			Array.Sort(objs, new ValdeTra.Mpp.NamesComparer());
			listBoxViews.Items.AddRange(objs);
            // The current view name goes through the same mapping as the list items so it can
            // match a displayed entry.
            listBoxViews.SelectedItem = GetCorectCalendarViewName(currentViewName);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.listBoxViews = new TalvaDor.HListBox();
			this.buttonApply = new TalvaDor.HButton();
			this.buttonCancel = new TalvaDor.HButton();
			this.buttonHelp = new TalvaDor.HButton();
			this.labelViews = new TalvaDor.HLabel();
			this.buttonNew = new TalvaDor.HButton();
			this.buttonEdit = new TalvaDor.HButton();
			this.SuspendLayout();
			// 
			// listBoxViews
			// 
			this.listBoxViews.Location = new System.Drawing.Point(10, 24);
			this.listBoxViews.Name = "listBoxViews";
			this.listBoxViews.Size = new System.Drawing.Size(260, 160);
			this.listBoxViews.TabIndex = 0;
			// 
			// buttonApply
			// 
			this.buttonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonApply.Location = new System.Drawing.Point(195, 197);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 1;
			this.buttonApply.Text = "Appl&y";
			this.buttonApply.Click += new EventHandler(buttonApply_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(280, 197);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(10, 197);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 6;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new EventHandler(buttonHelp_Click);
			// 
			// labelViews
			// 
			this.labelViews.AutoSize = true;
			this.labelViews.Location = new System.Drawing.Point(10, 4);
			this.labelViews.Name = "labelViews";
			this.labelViews.Size = new System.Drawing.Size(38, 13);
			this.labelViews.TabIndex = 3;
			this.labelViews.Text = "Views:";
			this.labelViews.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonNew
			// 
			this.buttonNew.Location = new System.Drawing.Point(280, 24);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(75, 23);
			this.buttonNew.TabIndex = 4;
			this.buttonNew.Text = "New...";
			this.buttonNew.UseVisualStyleBackColor = true;
			this.buttonNew.Click += new EventHandler(buttonNew_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Enabled = false;
			this.buttonEdit.Location = new System.Drawing.Point(280, 57);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(75, 23);
			this.buttonEdit.TabIndex = 5;
			this.buttonEdit.Text = "Edit...";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new EventHandler(buttonEdit_Click);
			// 
			// MoreViews
			// 
			this.AcceptButton = this.buttonApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(365, 230);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.labelViews);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.listBoxViews);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MoreViews";
			this.ShowInTaskbar = false;
			this.Text = "More Views";
			this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		/// <summary>
		/// Inverse of GetCorectCalendarViewName: turns a displayed name back into its key, for
		/// example the plain calendar label back into the enhanced calendar key. Returns an empty
		/// string when nothing is selected.
		/// </summary>
		private string GetSelectedItem()
		{
			if (listBoxViews.SelectedItem == null)
				return string.Empty;
			string selectedItem = listBoxViews.SelectedItem.ToString();
			if (selectedItem.Equals(mFile.Lang.ValueForKey("kView_MSCalendar")))
			{
				selectedItem = mFile.Lang.ValueForKey("kView_Calendar");
			}
			else if (selectedItem.Equals(mFile.Lang.ValueForKey("kView_Calendar")))
			{
				selectedItem = mFile.Lang.ValueForKey("kView_EnhancedCalendar");
			}
			return selectedItem;
		}

		private void ListBoxViews_SelectedIndexChanged(object sender, EventArgs e)
		{
			string selItem = GetSelectedItem();
			// ContainsKey guards the lookup because the key may be empty or absent; Edit is
			// enabled only for custom views.
			ValdeTra.Mpp.ViewData viewData = mFile.Views.ContainsKey(selItem) ? (ValdeTra.Mpp.ViewData) mFile.Views[selItem] : null;
			buttonEdit.Enabled = (viewData != null && viewData.IsCustom);
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			// Without a selection nothing happens; the button's OK DialogResult still closes the
			// dialog.
			if (listBoxViews.SelectedItem == null)
				return;
			Global.app.SwitchToView(GetSelectedItem(), true, ValdeTra.src.support.Tracking.Tracking.SwitchViewTrigger.MoreDialog);
		}
		private void buttonHelp_Click(Object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(133));
		}
		public void SetLanguage(bool ByPass)
		{
			// Localized texts are applied when ByPass is set or the language is not "En";
			// otherwise the designer's English texts stay.
			if (ByPass || !ByPass && Velvario.GalraLix.Global.Language != "En")
			{
				this.Text = Velvario.GalraLix.Global.lang.ValueForKey("kView_MoreViews");
				labelViews.Text = Velvario.GalraLix.Global.lang.ValueForKey("kFRMOrganizer_Views");
				buttonNew.Text = Velvario.GalraLix.Global.lang.ValueForKey("kFRMTableMore_New");
				buttonEdit.Text = Velvario.GalraLix.Global.lang.ValueForKey("kFRMTableMore_Edit");
				buttonApply.Text = Velvario.GalraLix.Global.lang.ValueForKey("kApply");
				buttonCancel.Text = Velvario.GalraLix.Global.lang.ValueForKey("kCancel");
				buttonHelp.Text = Velvario.GalraLix.Global.lang.ValueForKey("kHelp");
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return true;
			}
			// Enter behaves like Apply except when Cancel or Help has focus, and it closes the
			// dialog itself because the Apply button is not actually clicked.
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Enter && this.ActiveControl != this.buttonCancel && this.ActiveControl != this.buttonHelp)
			{
				this.DialogResult = DialogResult.OK;
				this.buttonApply_Click(this, new EventArgs());
				this.Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void buttonNew_Click(object sender, EventArgs e) {
			// A true result from the upgrade prompt stops the action before any dialog opens.
			if (Velvario.GalraLix.src.UPS.UPSHelper.Instance.ShowBusinessPlanUpgrade(Velvario.GalraLix.src.Utils.HTrack.Events.HPP_WhyUpgrade_NewView_MoreViews))
				return;

			var viewDefinition = new Velvario.GalraLix.src.Forms.ViewDefinition(null);
			if (viewDefinition.ShowDialog() == DialogResult.OK) 
			{
				// Refilling also selects the newly created view by its name.
				FillViewNames(viewDefinition.NewViewName);
			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if (Velvario.GalraLix.src.UPS.UPSHelper.Instance.ShowBusinessPlanUpgrade(Velvario.GalraLix.src.Utils.HTrack.Events.HPP_WhyUpgrade_Edit_MoreViews))
				return;

			string selItem = GetSelectedItem();
			ValdeTra.Mpp.ViewData viewData = mFile.Views.ContainsKey(selItem) ? (ValdeTra.Mpp.ViewData)mFile.Views[selItem] : null;
			if (viewData != null)
			{
				var viewDefinition = new Velvario.GalraLix.src.Forms.ViewDefinition(viewData);
				if (viewDefinition.ShowDialog() == DialogResult.OK)
				{
					FillViewNames(viewDefinition.NewViewName);
					// After an edit the list is refilled and the edited view is switched to
					// immediately, under its possibly new name.
					Velvario.GalraLix.Global.app.SwitchToView(viewDefinition.NewViewName, false, ValdeTra.src.support.Tracking.Tracking.SwitchViewTrigger.MoreDialog);
				}
			}
		}
	}
}
