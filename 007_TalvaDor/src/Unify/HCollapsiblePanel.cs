/*
 * A Panel with a docked title label. Clicking the label toggles Collapsed, which hides or shows
 * every other child, resizes the panel and swaps the arrow in the title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor.Unify
{
	/// <summary>
	/// Panel under a clickable title bar. Collapsed hides the contents and shrinks the panel to
	/// the title bar; expanded it takes ExpandedHeight again.
	/// </summary>
	public class HCollapsiblePanel : Panel
	{
		private const int HeaderHeight = 24;
		private readonly HLabel m_Header = new HLabel { Dock = DockStyle.Top, Height = HeaderHeight, TextAlign = ContentAlignment.MiddleLeft, Cursor = Cursors.Hand };
		private bool m_Collapsed;
		private string m_Title = "";

		public int ExpandedHeight { get; set; }

		public HCollapsiblePanel()
		{
			m_Header.Font = new Font(HUtils.HControlsFont, FontStyle.Bold);
			m_Header.Click += (s, e) => Collapsed = !Collapsed;
			Controls.Add(m_Header);
			UpdateHeader();
		}

		public float ScalingFactor
		{
			// Only the header changes: a factor of 1.25 gives Ceiling(24 × 1.25) = 30 pixels. The
			// panel height follows on the next Collapsed set.
			set => m_Header.Height = (int)Math.Ceiling(HeaderHeight * value);
		}

		public string Title
		{
			get => m_Title;
			set
			{
				m_Title = value;
				UpdateHeader();
			}
		}

		public bool Collapsed
		{
			get => m_Collapsed;
			set
			{
				m_Collapsed = value;
				foreach (Control control in Controls)
				{
					if (control != m_Header)
					{
						control.Visible = !value;
					}
				}
				// The collapsed height is the header's current height. Expanding uses
				// ExpandedHeight, which stays 0 until the owner sets it.
				Height = value ? m_Header.Height : ExpandedHeight;
				UpdateHeader();
			}
		}

		public void Collapse()
		{
			Collapsed = true;
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// Children added while the panel is collapsed start hidden.
			if (e.Control != m_Header)
			{
				e.Control.Visible = !m_Collapsed;
			}
		}

		private void UpdateHeader()
		{
			m_Header.Text = (m_Collapsed ? "► " : "▼ ") + m_Title;
		}
	}
}
