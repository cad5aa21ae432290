/*
 * Shows a borderless, top-most window with no taskbar entry, centred on screen, that displays only
 * a background image. The constructor swaps that image by product mode; if both flags are set,
 * ProjectPlan wins because it is assigned last.
 */
using Velvario.GalraLix.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix
{
	public class Project365 : Form
	{
		private System.ComponentModel.IContainer components = null;

		public Project365()
		{
			InitializeComponent();
			if(Global.IsProjectViewer)
				this.BackgroundImage = Resources.ProjectViewer;

			if(Global.IsProjectPlan)
				this.BackgroundImage = Resources.ProjectPlan;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Project365
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackgroundImage = global::Velvario.GalraLix.Properties.Resources.Project365;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(438, 248);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Project365";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);

		}
	}
}
