/*
 * Confirms replacing a baseline, with a message built from the model's baseline category and the
 * earlier save date. Yes applies the model to the file through BaselineHandler, records the set
 * events, redraws the upper view under a wait cursor and marks the document as changed before
 * returning Yes. No, or Esc through CancelButton, closes with DialogResult.No and changes nothing.
 * Enter triggers Yes through AcceptButton.
 */
using Velvario.GalraLix.src.Utils;
using ValdeTra.Mpp;
using ValdeTra.src.schedule.MultipleBaselines;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.Baseline
{
    /// <summary>
    /// Asks before a baseline saved earlier is overwritten. Yes sets the baseline as the Set
    /// Baseline dialog chose, redraws the view and returns DialogResult.Yes; No leaves the
    /// baseline as it was.
    /// </summary>
    public class OverwriteBaseline : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private HButton yesButton;
        private HButton noButton;
        /// <summary>
        /// m_File and m_Model are handed straight to BaselineHandler on Yes; this form itself only
        /// reads them.
        /// </summary>
        private readonly MPPFile m_File;
        private readonly SetBaselineModel m_Model;
        private readonly DateTime m_LastSaveDate;

        public OverwriteBaseline(MPPFile mppFile, SetBaselineModel model, DateTime lastSaveDate)
        {
            m_File = mppFile;
            m_Model = model;
            m_LastSaveDate = lastSaveDate;
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);

            InitializeComponent();
            SetLanguage();
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("kSetBaseline_SetBaseline");
            // The localised text takes the category as {0} and the save date as {1}, formatted
            // with "d", the current culture's short date pattern.
            infoTextLabel.Text = string.Format(Global.app.Lang.ValueForKey("kOverwriteBaseline_Info"), m_Model.BaselineFieldCategory, m_LastSaveDate.ToString("d"));
            yesButton.Text = Global.app.Lang.ValueForKey("kYes");
            noButton.Text = Global.app.Lang.ValueForKey("kNo");
        }

        private void yesButton_Click(object sender, EventArgs e)
        {
            // The baseline is written before it is tracked and before the view is redrawn, so the
            // redraw shows the new values.
            BaselineHandler.SetParentProjectBaselineBasedOnModel(m_Model, m_File);
            MultipleBaselinesUtils.TrackSetEvents(m_Model);

            Global.app.Cursor = Cursors.WaitCursor;
            Global.app.upperView.RefreshScreen(true, false);
            // Set only on the Yes path, so answering No leaves the document unmodified.
            Global.app.changesWereMade = true;
            Global.app.Cursor = Cursors.Default;

            DialogResult = DialogResult.Yes;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            infoTextLabel = new HLabel();
            yesButton = new HButton();
            noButton = new HButton();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(380, 47);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "The baseline was saved before. Do you want to overwrite it?";
            // 
            // yesButton
            // 
            yesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            yesButton.Location = new System.Drawing.Point(236, 68);
            yesButton.Name = "yesButton";
            yesButton.Size = new System.Drawing.Size(75, 23);
            yesButton.TabIndex = 1;
            yesButton.Text = "Yes";
            yesButton.UseVisualStyleBackColor = true;
            yesButton.Click += new EventHandler(yesButton_Click);
            // 
            // noButton
            // 
            noButton.DialogResult = DialogResult.No;
            noButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            noButton.Location = new System.Drawing.Point(317, 68);
            noButton.Name = "noButton";
            noButton.Size = new System.Drawing.Size(75, 23);
            noButton.TabIndex = 2;
            noButton.Text = "No";
            noButton.UseVisualStyleBackColor = true;
            // 
            // OverwriteBaseline
            // 
            AcceptButton = yesButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = noButton;
            ClientSize = new System.Drawing.Size(404, 103);
            Controls.Add(infoTextLabel);
            Controls.Add(yesButton);
            Controls.Add(noButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OverwriteBaseline";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Set Baseline";
            ResumeLayout(false);
        }
    }
}
