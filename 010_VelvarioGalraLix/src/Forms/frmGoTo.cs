using System;
using System.Diagnostics;
using System.Windows.Forms;
using TalvaDor;
using Velvario.GalraLix.Screens;
using ValdeTra.src.support.Tracking;
using ValdeTra.Mpp;
using UPSClient_PCL.Funks;
using EltaVo;

namespace Velvario.GalraLix.Forms
{
	/// <summary>
	/// Summary description for frmGoTo.
	/// </summary>
	public class frmGoTo : Form
	{
		private readonly Velvario.GalraLix.Screens.ScreenControl mActiveView;
		private System.ComponentModel.IContainer components;
		private TalvaDor.HLabel lblID;
		private TalvaDor.HTextBox txtID;
		private TalvaDor.HLabel lblDate;
		private TalvaDor.HButton btnOk;
		private TalvaDor.HButton btnCancel;
		private TalvaDor.HButton btnHelp;
		private string message1;
		private string message2;
		private string message3;
		private string message4;
        private TalvaDor.HDatePicker dtpDate;
        private TalvaDor.HTextBox txtDate;
        private MPPFile mFile;

		public frmGoTo(Velvario.GalraLix.Screens.ScreenControl mActiveView)
		{
            // Records one dialog-opened event under the type name each time the form loads.
            this.Load += (s, e) => {
                Tracking.Track_DialogOpened(this.GetType().Name);
            };

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
 
			// Informamos el MPP que tendra que usar este formulario.
            mFile = Global.app.mFile;
			SetLanguage(true);

            dtpDate.MppFile = mFile;

            // Replaces the culture short-date pattern set in InitializeComponent with the file's
            // default view-date pattern.
            dtpDate.Format = ((DateFormat)Global.app.mFile.OptionsViewDate.Patterns[Global.app.mFile.OptionsViewDate.Default]).ToString();

            dtpDate.DateTime = System.DateTime.Today;

            dtpDate.ResetText();
			    
			this.mActiveView = mActiveView;

			// Segun la vista, configuramos el form a partir del texto del control.
			switch (mActiveView.View.ScreenType)
			{
				case ScreenTypes.Gantt:
					break;
				case ScreenTypes.LogicolChart:
					lblDate.Enabled = false;
					dtpDate.Enabled = false;
					break;
				case ScreenTypes.Network:
					break;
				case ScreenTypes.Calendar:
					lblDate.Enabled = false;
					dtpDate.Enabled = false;
					break;
				case ScreenTypes.Statistics:
					lblDate.Enabled = false;
					dtpDate.Enabled = false;
					break;
				case ScreenTypes.ResourceUsage:
					break;
				case ScreenTypes.ResourceSheet:
					break;
				case ScreenTypes.TaskSheet:
					break;
				case ScreenTypes.None:
					break;
				case ScreenTypes.ActivityList:
					break;
				case ScreenTypes.Timeline:
					break;
				case ScreenTypes.TEAM_PLANNER_VIEW:
					break;
				case ScreenTypes.TaskSummary:
					break;
				case ScreenTypes.ResourceGraph:
					break;
				case ScreenTypes.Workload:
					break;
				case ScreenTypes.Views:
					break;
			}
		}

		private void SetLanguage(bool ByPass)
		{
			// When skipped, the designer placeholder texts and empty messages remain.
			if (ByPass == true && Global.lang != null)
			{
                this.Text = mFile.Lang.ValueForKey("kFRMGoTo");
                lblID.Text = mFile.Lang.ValueForKey("kFRMGoTo_ID");
                lblDate.Text = mFile.Lang.ValueForKey("kFRMGoTo_Date");
                btnOk.Text = mFile.Lang.ValueForKey("kOK");
                btnCancel.Text = mFile.Lang.ValueForKey("kCancel");
                btnHelp.Text = mFile.Lang.ValueForKey("kHelp");
                // Resource strings hold a literal backslash-n, which is turned into a real line
                // break here.
                message1 = mFile.Lang.ValueForKey("kFRMGoTo_Message1").Replace(@"\n", "\n");
                message2 = mFile.Lang.ValueForKey("kFRMGoTo_Message2").Replace(@"\n", "\n");
                message3 = mFile.Lang.ValueForKey("kFRMGoTo_Message3").Replace(@"\n", "\n");
                message4 = mFile.Lang.ValueForKey("kFRMGoTo_Message4").Replace(@"\n", "\n");
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
            // Opens the help link with the system's default handler.
            Process.Start(ExternalFunkLinkBuilder.GetLink(106));
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
            // Leemos el ID a buscar.
            string sID = txtID.Text;

            // Devolvemos la fecha seleccionada si existe o null en caso contrario.
            object oDate = null;
            string sDate = dtpDate.GetRightDateValue();
            // An empty date string leaves oDate null, which GoTo treats as "no date".
            if (sDate != string.Empty)
            {
                // Aceptamos la fecha actual
                DateTime date = System.DateTime.Today;

                // Hay que tener en cuenta el formato aceptado.
                try
                {
                    // A typed date that parses takes precedence. Text that will not parse falls
                    // back to the picker's own value.
                    date = DateTime.Parse(sDate);
                }
                catch (Exception)
                {
                    date = dtpDate.DateTime;
                }

                // Si se ha introducido la fecha manualmente, lo aceptamos.
                if (date != dtpDate.DateTime)
                {
                    oDate = date;
                }
                else
                {
                    // Utilizamos el valor de dtpDate
                    oDate = dtpDate.DateTime;
                }
            }

            // Aplicamos la funcionalidad de Goto al screen correspondiente.
            switch (mActiveView.View.ScreenType)
            {
                case ScreenTypes.Gantt:
                    this.GoTo(sID, oDate);
                    break;
                // These three views pass no date, matching the constructor, which disables the
                // date picker for them.
                case ScreenTypes.LogicolChart:
                    this.GoTo(sID, null);
                    break;
                case ScreenTypes.Calendar:
                    this.GoTo(sID, null);
                    break;
                case ScreenTypes.Statistics:
                    this.GoTo(sID, null);
                    break;
                case ScreenTypes.Timeline:
                    this.GoTo(sID, oDate);
                    break;
                // •	FENVEVEX-428: TaskSummary - View Icon, Go To feature does not exist.
                // Habilitamos Go To en la vista de summary
                case ScreenTypes.TaskSummary:
                    this.GoTo(sID, oDate);
                    break;
                //  •	FENVEVEX-434: ResourceGraph - View Icon, Go To feature does not exist.
                case ScreenTypes.ResourceGraph:
                    this.GoTo(sID, oDate);
                    break;
                case ScreenTypes.Workload:
                    this.GoTo(sID, oDate);
                    break;
                // Other views, including ResourceSheet, do nothing on OK.
                default:
                    break;
            }
		}

        protected override bool ProcessDialogKey(Keys keyData)
        {								
            if (keyData == Keys.Escape && Control.ModifierKeys == Keys.None)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }
            // Only a bare Return or Escape is handled here. With modifier keys they fall through
            // to the base handling. Return runs the same checks as the OK button and closes the
            // form only when they pass.
            if (keyData == Keys.Return && Control.ModifierKeys == Keys.None && this.ActiveControl != this.btnCancel && this.ActiveControl != this.btnHelp)
            {
                DialogResult = DialogResult.OK;
                btnOk_Click(this, new EventArgs());

				if (DialogResult != DialogResult.None)
					this.Close();
                return true;
            }	
            return base.ProcessDialogKey(keyData);
        }
		
		/// <summary>
		/// Returns true when any ancestor of the task is collapsed. The project summary task, which
		/// has no parent, is never hidden. Recursion depth equals the task's nesting depth.
		/// </summary>
		private bool isTaskHidden(Task mTask)
		{
			if (mTask == null) return false;

			if (mTask.ParentTask == null)
				return false;
			else
				return mTask.ParentTask.Collapsed | isTaskHidden(mTask.ParentTask);
		}
		
		private Task GetTaskID(int mID)
		{
			Task mSelectedTask = null;

			foreach (Task mTask in mFile.ActiveViewData.AllTasks)
			{
				// Matches on VisibleID and takes the first task that is not hidden. Returns null
				// when none matches.
				if (mTask.VisibleID == mID && isTaskHidden(mTask) == false)
				{
					mSelectedTask = mTask;
					break;
				}
			}

			return mSelectedTask;
		}

		private Resource GetResourceID(int mID)
		{
			Resource mSelectedResource = null;

			foreach (Resource mResource in mFile.ActiveViewData.AllResources)
			{
				// Resources are matched on ID, not VisibleID.
				if (mResource.ID == mID)
				{
					mSelectedResource = mResource;
					break;
				}
			}

			return mSelectedResource;
		}

		private object GetID(int mID)
		{
            // Inicializamos el retorno en false.
			object mRetorno = false;

			switch (mActiveView.View.ScreenType)
			{
				case ScreenTypes.Gantt:
				case ScreenTypes.LogicolChart:
				case ScreenTypes.Calendar:
				case ScreenTypes.Timeline:
                case ScreenTypes.TaskSummary:
					mRetorno = GetTaskID(mID);
					break;
				case ScreenTypes.Statistics:
				case ScreenTypes.Workload:
				case ScreenTypes.ResourceSheet:
                case ScreenTypes.ResourceGraph:
					mRetorno = GetResourceID(mID);
					break;
			}

			// For views not listed above this stays a boxed false rather than null, so GoTo skips
			// the existence check and calls GoToID directly.
			return mRetorno;
		}

        /// <summary>
        /// Funcion principal del componente.
        /// Se bifurcan las opciones segun el ID o la fecha.
        /// </summary>
        /// <param name="mID"></param>
        /// <param name="oDate"></param>
		public void GoTo(string mID, object oDate)
        {
            // Utilizamos ahora o la fecha seleccionada por el usuario.
            DateTime date = System.DateTime.Now;
            if (oDate is DateTime)
                date = (DateTime)oDate;

            // Nos aseguramos de que tenga informacion al menos uno de los campos.
            if (mID.Length == 0 && oDate == null && dtpDate.Enabled == true)
            {
				HMessageBox.Show(this, message1, Global.app.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Clearing DialogResult keeps the dialog open, because the OK button has already
                // set it to OK before this click handler runs. The same applies at each early
                // return below.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Si se informa el campo ID, utilizamos este.
            if (mID.Length > 0)
            {
                int iID = 0;

                // Comprobamos que el campo sea validable como numero.
                try
                {
                    // Fails on non-digits and on values outside the int range, such as
                    // "99999999999". Both show message2.
                    iID = int.Parse(mID);
                }
                catch (Exception)
                {
                    // Informamos del error y cancelamos el dialog.
                    HMessageBox.Show(this, this.message2, Global.app.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Buscamos el ID en el mpp.
                if (GetID(iID) == null)
                {
                    // Informamos del error y cancelamos el dialog.
                    HMessageBox.Show(this, this.message4, Global.app.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    mActiveView.GoToID(null, iID);
                }
            }

            // Si se informa el campo date y el campo id esta vacio buscamos por el campo date.
            if (dtpDate.Enabled == true && dtpDate.GetRightDateValue().Length > 0 && txtID.Text == "")
            {
                try
                {
                    mActiveView.GoToDate(date);
                }
                catch (Exception)
                {
                    // Informamos del error y cancelamos el dialog.
					HMessageBox.Show(this, this.message3, Global.app.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.DialogResult = DialogResult.None;
                }
            }
		}

		private void dtpDate_Enter(object sender, EventArgs e)
		{
			// El formato esta vacio, informamos un valor por defecto.
			if (dtpDate.GetRightDateValue().Length == 0)
			{
				DateTime date;

				// Hay que tener en cuenta el formato aceptado.
				try
				{
					// Unparsable text seeds the picker with the current date and time.
					date = DateTime.Parse(txtDate.Text);
				}
				catch (Exception)
				{
					date = DateTime.Now;
				}

				// Actualizamos la fecha
				dtpDate.DateTime = date;
			}
		}

		private void dtpDate_ValueChanged(object sender, EventArgs e)
		{
            // Actualizamos la fecha en el txtDate cuando se selecciona un valor en el componente desplegable.
			txtDate.Text = dtpDate.Text;
		}

		private void dtpDate_CloseUp(object sender, EventArgs e)
		{
            // Actualizamos la fecha en el txtDate cuando se selecciona un valor en el componente desplegable.
			txtDate.Text = dtpDate.Text;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		private void InitializeComponent()
		{
			this.lblID = new TalvaDor.HLabel();
			this.txtID = new TalvaDor.HTextBox();
			this.lblDate = new TalvaDor.HLabel();
			this.btnOk = new TalvaDor.HButton();
			this.btnCancel = new TalvaDor.HButton();
			this.btnHelp = new TalvaDor.HButton();
            this.dtpDate = new TalvaDor.HDatePicker();
			this.SuspendLayout();
			// 
			// lblID
			// 
			this.lblID.AutoSize = true;
			this.lblID.Location = new System.Drawing.Point(10, 12);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(25, 13);
			this.lblID.TabIndex = 0;
			this.lblID.Text = "&ID:";
			// 
			// txtID
			// 
			this.txtID.Location = new System.Drawing.Point(70, 9);
			this.txtID.Name = "txtID";
			this.txtID.Size = new System.Drawing.Size(220, 21);
			this.txtID.TabIndex = 1;
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Location = new System.Drawing.Point(10, 35);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(34, 13);
			this.lblDate.TabIndex = 2;
			this.lblDate.Text = "&Date:";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(130, 67);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "mOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(215, 67);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "mCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(10, 67);
			this.btnHelp.Name = "btnCancel";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.Text = "mCancel";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// dtpDate
			// 
			this.dtpDate.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			this.dtpDate.IsDateTimeSet = false;
			this.dtpDate.CloseToolStripOnClick = true;
			this.dtpDate.IsMonthForSelectedDateTimeDisplayed = true;
			this.dtpDate.Location = new System.Drawing.Point(70, 35);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(220, 21);
			this.dtpDate.TabIndex = 2;
			// 
			// frmGoTo
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(300, 100);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.txtID);
			this.Controls.Add(this.lblID);
			this.Controls.Add(this.dtpDate);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGoTo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.DoubleBuffered = true;
			this.Text = "GoTo";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
