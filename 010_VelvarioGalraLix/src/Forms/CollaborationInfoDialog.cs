/*
 * Shows a small non-modal status box for the collaboration connection. Every member that touches a
 * control goes through OnMainThread. That method invokes on the main window when called from
 * another thread and runs inline otherwise, so the box can be driven from any thread. Cancel and
 * Connect run whichever actions were last set, and neither button hides the box. Only CloseDialog
 * hides it, so the same instance can be shown again. With no control box, the user has no other
 * way to close it.
 */
using TalvaDor;
using System;
using System.Windows.Forms;
using Velvario.GalraLix.src.Screens.Collaborative_Gantt_Chart;

namespace Velvario.GalraLix.src.Forms
{
    /// <summary>
    /// Tells, without blocking the main window, how the connection to the collaboration server
    /// stands: loading, reconnecting, or why it failed. Cancel and Connect only run the actions
    /// set for them. The collaboration manager calls it from background threads, so each call
    /// runs on the main window's thread; closing only hides it, to be shown again.
    /// </summary>
    internal class CollaborationInfoDialog : Form, ICollaborationInfoDialog
    {
        private HLabel mainTextLabel;
        private HButton connectButton;
        private HButton cancelButton;
        private Action m_ActionOnCancel;
        private Action m_ActionOnConnect;
        /// <summary>
        /// Read back by the getter without a thread switch, so it reflects the last value set even
        /// before the button's visibility has been updated.
        /// </summary>
        private bool m_ConnectIsShown;

        public CollaborationInfoDialog()
        {
            InitializeComponent();
            SetLanguage();
        }

        public bool ConnectIsShown
        {
            get { return m_ConnectIsShown; }
            set
            {
                m_ConnectIsShown = value;
                // The lambda captures value, so each call applies its own setting even when
                // another set follows quickly.
                OnMainThread(() => connectButton.Visible = value);
            }
        }

        public void ShowDialogNonBlocking()
        {
            OnMainThread(() =>
            {
                // Show is skipped while the box is already visible; passing Global.app as owner
                // ties the box to the main window.
                if (!Visible)
                {
                    Show(Global.app);
                }
            });
        }

        public void CloseDialog()
        {
            // Hide rather than Close keeps the form undisposed, so ShowDialogNonBlocking can show
            // it again.
            OnMainThread(Hide);
        }

        public void SetMainText(string text)
        {
            OnMainThread(() => mainTextLabel.Text = text);
        }

        public void SetActionOnCancel(Action action)
        {
            // Each setter replaces the previous action; with null, the matching button does
            // nothing.
            m_ActionOnCancel = action;
        }

        public void SetActionOnConnect(Action action)
        {
            m_ActionOnConnect = action;
        }

        private static void OnMainThread(Action action)
        {
            if (Global.app.InvokeRequired)
            {
                // Invoke waits until the action has run, so when a method here returns, the
                // control has already been updated.
                Global.app.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("Bravaren_RealTimeCollaboration");
            connectButton.Text = Global.app.Lang.ValueForKey("kCollaborate_Connect");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            m_ActionOnConnect?.Invoke();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            m_ActionOnCancel?.Invoke();
        }

        private void InitializeComponent()
        {
            mainTextLabel = new HLabel();
            connectButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // mainTextLabel
            // 
            mainTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            mainTextLabel.Location = new System.Drawing.Point(12, 12);
            mainTextLabel.Name = "mainTextLabel";
            mainTextLabel.Size = new System.Drawing.Size(380, 47);
            mainTextLabel.TabIndex = 0;
            // 
            // connectButton
            // 
            connectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            connectButton.Location = new System.Drawing.Point(236, 68);
            connectButton.Name = "connectButton";
            connectButton.Size = new System.Drawing.Size(75, 23);
            connectButton.TabIndex = 1;
            connectButton.Text = "Connect";
            connectButton.UseVisualStyleBackColor = true;
            connectButton.Visible = false;
            connectButton.Click += new EventHandler(connectButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(317, 68);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // CollaborationInfoDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(404, 103);
            ControlBox = false;
            Controls.Add(mainTextLabel);
            Controls.Add(connectButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CollaborationInfoDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Real-Time Collaboration";
            ResumeLayout(false);
        }
    }
}
