/*
 * Shows a yes/no prompt that offers to open a subproject in a separate instance of the
 * application. The constructor stores the selected task and its master task id and builds the
 * controls. It then translates the strings, and only after that formats the message with the name
 * of the first task in the task's parent file. Choosing yes launches the same executable with the
 * subproject path as its argument and listens to the child's standard output. When the child
 * reports a save, the subproject is reopened here.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TalvaDor;
using Velvario.GalraLix.src.Forms.Unify;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Forms
{
    public class CannotEditSubprojectAlert : BaseDialog
    {
        HButton btnYes;
        HButton btnNo;
        private Label lblMessageText;
        private Task _selectedTask;
        private int _masterTaskUniqueId;

        public CannotEditSubprojectAlert(Task task)
        {
            _selectedTask = task;
            // The id is captured once so the output handler, which fires after this dialog has
            // already closed, uses the value fixed at construction.
            _masterTaskUniqueId = _selectedTask.MasterTaskUniqueId;
            InitializeComponent();
            SetupLayout();
            TranslateStrings();
            // Must follow TranslateStrings, because it formats whatever text the label holds; run
            // earlier, the translation would overwrite the filled-in name.
            SetProjectName();
        }

        private void SetProjectName()
        {
            // The first entry of the parent file's task list supplies the {0} placeholder.
            lblMessageText.Text = string.Format(lblMessageText.Text, ((Task)_selectedTask.ParentFile.AllTasks[0]).Name);
        }

        private void TranslateStrings()
        {
            btnYes.Text = Global.app.Lang.ValueForKey("kBool_yes");
            btnNo.Text = Global.app.Lang.ValueForKey("kBool_no");
            lblMessageText.Text = Global.app.Lang.ValueForKey("kSubprojects_OpenFileInNewWindow");
        }

        private void InitializeComponent()
        {
            this.btnYes = new HButton();
            this.btnNo = new HButton();
            this.lblMessageText = new System.Windows.Forms.Label();
            this.panelContentContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // panelContentContainer
            //
            this.panelContentContainer.Controls.Add(this.btnNo);
            this.panelContentContainer.Controls.Add(this.btnYes);
            this.panelContentContainer.Controls.Add(this.lblMessageText);
            this.panelContentContainer.Size = new System.Drawing.Size(400, 165);
            // 
            // lblMessageText
            // 
            this.lblMessageText.BackColor = System.Drawing.Color.Transparent;
			this.lblMessageText.Font = HUtils.HControlsFont;
            this.lblMessageText.Location = new System.Drawing.Point(10, 10);
            this.lblMessageText.Name = "lblMessageText";
            this.lblMessageText.Size = new System.Drawing.Size(380, 100);
            this.lblMessageText.TabIndex = 0;
            this.lblMessageText.Text = "Do you want to edit project {0}? The project will be opened in another window and you can edit it there.";
            // 
            // btnYes
            // 
            this.btnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnYes.Location = new System.Drawing.Point(230, 130);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnNo.Location = new System.Drawing.Point(315, 130);
            this.btnNo.Name = "btnCancel";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "Cancel";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // CannotEditSubprojectAlert
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(400, 165);
            this.Name = "CannotEditSubprojectAlert";
            this.Title = "";
            this.panelContentContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            var subprojInfo = Global.app.mFile.getTaskByUniqueID(_selectedTask.MasterTaskUniqueId).SubPrjInfo;
            // With no subproject info, no process starts, but the event is still tracked and the
            // dialog still closes.
            if (subprojInfo != null)
            {
                Process proc = new Process();
                proc.StartInfo.FileName = Application.ExecutablePath;
                if (subprojInfo.IsFromCloud)
                {
                    // Cloud paths drop their scheme prefix and any quotes, get a different prefix
                    // and are wrapped in quotes, so the whole path stays a single argument.
                    proc.StartInfo.Arguments = "\"drive365/" + subprojInfo.VisiblePath.Replace("Drive365://", "").Replace("\"", "") + "\"";
                }
                else
                {
                    // Local paths are URL-encoded, so spaces become '+' and the argument contains
                    // no spaces.
                    proc.StartInfo.Arguments = System.Web.HttpUtility.UrlEncode(subprojInfo.LongPathAbs);
                }
                proc.StartInfo.UseShellExecute = false;
                // Redirecting output requires UseShellExecute to be false, and BeginOutputReadLine
                // requires the redirect.
                proc.StartInfo.RedirectStandardOutput = true;
                proc.OutputDataReceived += ProcessOnOutputDataReceived;
                proc.Start();
                proc.BeginOutputReadLine();
            }
            Tracking.TrackEvent(Tracking.TrackedEvents.EnableEditSubproject, false);
            Close();
        }

        private void ProcessOnOutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data == "Project Saved")
            {
                // OutputDataReceived runs on a worker thread, so the reopen is marshalled to the
                // UI thread.
                Global.app.Invoke((Action)(() => { Global.app.OpenSubproject(_masterTaskUniqueId); }));
            }


        }
    }
}
