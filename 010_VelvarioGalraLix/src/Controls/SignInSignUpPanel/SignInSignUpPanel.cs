/*
 * Builds a white panel containing a green strip 200 px wide and as tall as the app window, with a
 * 60×60 logo zoomed inside it.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Layout;
using Velvario.GalraLix.Properties;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace Velvario.GalraLix.src.Controls.SignInSignUpPanel
    {
    public class SignInSignUpPanel : System.Windows.Forms.Panel
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox logo;

        public SignInSignUpPanel()
        {
            // Set the background color to white for the main panel
            this.BackColor = Color.White;
            // Set the location of this subpanel
            this.Location = new System.Drawing.Point(0, 0);
            InitializeComponent();
        }

        /// <summary>
        /// The strip's height is read from Global.app.Height once, at construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.logo = new System.Windows.Forms.PictureBox();
            SuspendLayout();

            // Add panel1 to the main panel
            Controls.Add(panel1);

            logo.Image = global::Velvario.GalraLix.Properties.Resources.pp365; 
            logo.Size = new System.Drawing.Size(60, 60);
            logo.Location = new System.Drawing.Point(70, 25);
            logo.SizeMode = PictureBoxSizeMode.Zoom;


            panel1.BackColor = System.Drawing.Color.FromArgb(49, 117, 41);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(200, Global.app.Height);
            panel1.TabIndex = 0;
            panel1.Controls.Add(logo);

            ResumeLayout(false);
        }

    }
}
