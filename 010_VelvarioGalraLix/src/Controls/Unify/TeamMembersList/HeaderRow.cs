/*
 * Header row for the team member list. It shows labels for email, role and action, colours each on
 * hover, and draws a sort arrow beside the email label. A left click on the email label asks the
 * DataSource to sort by email. RefreshSortIcon shows, hides and places the arrow from the source's
 * Sorted and SortedAsc flags. DataSource is set from outside; until then the arrow stays hidden
 * and clicks do nothing.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMembersList {
	public partial class HeaderRow : TalvaDor.Unify.List.AbstractHeaderRow {
		internal TeamMembersDataSource DataSource;
		Image m_Icon_SortUp;
		Image m_Icon_SortDown;

		public HeaderRow() {
			// Double buffering, with all painting done in WM_PAINT, keeps the row from flickering
			// as label colours change on hover.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.DoubleBuffered = true;

			InitializeComponent();
			RefreshSortIcon();

			// Subscribed before TranslateStrings runs, so the localized email text triggers a new
			// placement of the arrow based on its width.
			labelName.TextChanged += new System.EventHandler(this.HLabel1_TextChanged);
			labelName.MouseEnter += new System.EventHandler(this.LabelName_MouseEnter);
			labelName.MouseLeave += new System.EventHandler(this.LabelName_MouseLeave);
			labelRole.MouseEnter += new System.EventHandler(this.LabelRole_MouseEnter);
			labelRole.MouseLeave += new System.EventHandler(this.LabelRole_MouseLeave);
			labelAction.MouseEnter += new System.EventHandler(this.LabelAction_MouseEnter);
			labelAction.MouseLeave += new System.EventHandler(this.LabelAction_MouseLeave);
			labelName.Click += new System.EventHandler(this.LabelName_Click);
			pbSortIcon.LetMouseEventsPassThrough = true;
			TranslateStrings();
		}

		void TranslateStrings() {
			labelName.Text = Global.app.Lang.ValueForKey("kTeam_List_Email");
			labelRole.Text = Global.app.Lang.ValueForKey("kTeam_List_Role");
			labelAction.Text = Global.app.Lang.ValueForKey("kTeam_List_Action");
		}
		
		public override void Refresh() {
			base.Refresh();
			// The base refresh runs first, then the arrow is brought in line with the DataSource's
			// current sort state.
			RefreshSortIcon();
		}
		
		private void LabelName_Click(object sender, System.EventArgs e) {
			var me = e as MouseEventArgs;

			// Clicks that carry no mouse data, or that arrive before a DataSource is set, are
			// ignored.
			if (me == null || DataSource == null) {
				return;
			}

			if (me.Button != MouseButtons.Left) {
				return;
			}

			// The first click sorts ascending; later clicks flip the direction, so the order goes
			// ascending, descending, ascending.
			if (DataSource.Sorted == false) DataSource.SortByEmail(true);
			else DataSource.SortByEmail(!DataSource.SortedAsc);
		}

		private void LabelAction_MouseLeave(object sender, System.EventArgs e) {
			this.labelAction.BackColor = BackgroundColor_Normal;
			RefreshSortIcon();
		}

		private void LabelAction_MouseEnter(object sender, System.EventArgs e) {
			this.labelAction.BackColor = BackgroundColor_Hovered;
			RefreshSortIcon();
		}

		private void LabelRole_MouseLeave(object sender, System.EventArgs e) {
			this.labelRole.BackColor = BackgroundColor_Normal;
			RefreshSortIcon();
		}

		private void LabelRole_MouseEnter(object sender, System.EventArgs e) {
			this.labelRole.BackColor = BackgroundColor_Hovered;
			RefreshSortIcon();
		}

		private void LabelName_MouseLeave(object sender, System.EventArgs e) {
			this.labelName.BackColor = BackgroundColor_Normal;
			RefreshSortIcon();
		}

		/// <summary>
		/// The arrow copies the name label's background, so it is refreshed after each colour
		/// change on that label.
		/// </summary>
		private void LabelName_MouseEnter(object sender, System.EventArgs e) {
			this.labelName.BackColor = BackgroundColor_Hovered;
			RefreshSortIcon();
		}

		private void HLabel1_TextChanged(object sender, System.EventArgs e) {
			RefreshSortIcon();
		}
		void RefreshSortIcon() {
			if (DataSource == null) {
				pbSortIcon.Visible = false;
				return;
			}
			if (DataSource.Sorted == false) {
				pbSortIcon.Visible = false;
			} else {
				pbSortIcon.Visible = true;
				pbSortIcon.Image = DataSource.SortedAsc ? m_Icon_SortUp : m_Icon_SortDown;
			}

			// Places the arrow just right of the email text. For example, 5 (icon width) + 0
			// (label left) + a preferred width of 100 − 12 − 24 padding + 6 gives 75.
			pbSortIcon.Left = pbSortIcon.Width + labelName.Left + labelName.PreferredWidth - labelName.Padding.Left - labelName.Padding.Right + 6;
			// Centres the arrow vertically using integer division: for a height of 42, this gives
			// 21 − 5 = 16.
			pbSortIcon.Top = Height / 2 - pbSortIcon.Height / 2;
			// Matching the name label's background lets the arrow blend into both the normal and
			// the hovered colour.
			pbSortIcon.BackColor = labelName.BackColor;
		}
	}
}
