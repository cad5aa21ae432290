/*
 * Drop-down that records whether its last close followed an Escape press, clearing the flag on
 * every opening, and reports input keys as already handled.
 */
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.TasksPicker
{	
	public class TasksPickerToolStrip : ToolStripDropDown
	{
		public bool Canceled
		{
			get;
			private set;
		}

		protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
		{
			Canceled = false;
			base.OnOpening(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				Canceled = true;
			}
			else if (IsInputKey(keyData))
			{
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
