using System.Drawing;
using System.Windows.Forms;

using Velvario.GalraLix.Properties;

namespace Velvario.GalraLix.Controls
{
    /// <summary>
    /// A small box with a message and the loading animation, shown over its owner from
    /// construction until it is disposed; the owner keeps working meanwhile. With hmmViewOnly it
    /// only shows and never takes the focus.
    /// </summary>
    public class LoadingBox : Form
    {
        private readonly bool _viewOnly;

        public LoadingBox(Form owner, string message, bool hmmViewOnly = false)
        {
            _viewOnly = hmmViewOnly;

            Label lbMessage = new Label
            {
                AutoSize = false,
                Dock = DockStyle.Top,
                Height = 40,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = message
            };
            PictureBox pbLoading = new PictureBox
            {
                Dock = DockStyle.Fill,
                Image = Resources.loading,
                SizeMode = PictureBoxSizeMode.CenterImage
            };

            this.SuspendLayout();
            this.BackColor = Color.White;
            this.ControlBox = false;
            this.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ShowInTaskbar = false;
            this.Size = new Size(300, 120);
            this.StartPosition = FormStartPosition.Manual;
            this.Controls.Add(pbLoading);
            this.Controls.Add(lbMessage);
            this.ResumeLayout(false);

            if (owner != null)
            {
                this.Location = new Point(owner.Left + (owner.Width - this.Width) / 2, owner.Top + (owner.Height - this.Height) / 2);
            }
            this.Show(owner);
            this.Refresh();
        }

        protected override bool ShowWithoutActivation
        {
            get { return _viewOnly; }
        }
    }
}
