/*
 * Covers its whole area with white and keeps the loading animation centred in it. The picture box
 * sizes itself to the animation, and each resize works out its position again from the overlay's
 * current size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Velvario.GalraLix.Properties;

namespace Velvario.GalraLix.src.Controls.LoadingOverlay
{
    /// <summary>
    /// Covers the area behind it while something loads: the loading animation in the middle of a
    /// white panel.
    /// </summary>
    public class LoadingOverlay : UserControl
    {
        private PictureBox pbLoading;

        public LoadingOverlay()
        {
            pbLoading = new PictureBox
            {
                Name = "pbLoading",
                Image = Resources.loading,
                SizeMode = PictureBoxSizeMode.AutoSize,
                BackColor = Color.Transparent
            };

            this.SuspendLayout();
            this.BackColor = Color.White;
            this.Name = "LoadingOverlay";
            this.Controls.Add(pbLoading);
            this.ResumeLayout(false);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The animation sits at half the free space on each side. For example, a 400 x 300
            // overlay with a 100 x 100 image puts it at (150, 100).
            pbLoading.Location = new Point((this.Width - pbLoading.Width) / 2, (this.Height - pbLoading.Height) / 2);
        }
    }
}
