/*
 * A resource-name text box that shows the suggestions control as a sibling in its own parent,
 * placed just below it or, when space runs out, just above it. Typing filters the suggestions and
 * clears TeamMember. Picking or adding a member sets Text and TeamMember and then sends Return
 * through OnKeyDown. When Global.Enterprise is true, no suggestions control exists and the box
 * behaves as a plain TextBox.
 */
using Velvario.GalraLix.Sources;
using ValdeTra.Mpp;
using System;
using System.Linq;
using System.Windows.Forms;
using static UPSClient_PCL.SubscriptionResponse;

namespace Velvario.GalraLix.src.Controls.BRAVAREN
{
    public class BravarenTextBoxResourceName : TextBox
    {
        public Action CloseEditControl;

        /// <summary>
        /// Set only when a suggestion is picked or added, and cleared by every text change.
        /// </summary>
        public TeamMember TeamMember { get; private set; }

        /// <summary>
        /// Null in Enterprise mode, which is why each member checks for it.
        /// </summary>
        readonly BravarenResourceNameSuggestions m_ResourceNameSuggestionsControl;

        public BravarenTextBoxResourceName(Resource resource)
        {
            if (Global.Enterprise)
            {
                m_ResourceNameSuggestionsControl = null;
                return;
            }

            m_ResourceNameSuggestionsControl = new BravarenResourceNameSuggestions(resource);
            m_ResourceNameSuggestionsControl.Visible = false;
            m_ResourceNameSuggestionsControl.TeamMemberClicked += OnTeamMemberClicked;
            m_ResourceNameSuggestionsControl.TeamMemberAdded += OnTeamMemberAdded;
            m_ResourceNameSuggestionsControl.SizeUpdated += ResourceNameSuggestionsControl_SizeUpdated;
        }

        /// <summary>
        /// The control goes below with a 3 px gap. It goes above only if below would pass the
        /// parent's height minus the scrollbar height and the top position stays positive. Example:
        /// Y 400, box height 20, control 136, parent 500, scrollbar 17. Down is 423, and 423 + 136
        /// = 559 &gt; 483, while up is 261 &gt; 0, so the control goes above.
        /// </summary>
        private void ResourceNameSuggestionsControl_SizeUpdated(object sender, EventArgs e)
        {
            //Let set suggestions control size before calculating location
            if (m_ResourceNameSuggestionsControl == null)
            {
                return;
            }

            if (m_ResourceNameSuggestionsControl.Parent == null)
            {
                return;
            }

            int control_height = m_ResourceNameSuggestionsControl.Height;

            int up_location = Location.Y - control_height - 3;
            int down_location = Location.Y + Height + 3;

            if (((down_location + control_height) > Parent.Height - SystemInformation.HorizontalScrollBarHeight) && (up_location > 0))
            {
                m_ResourceNameSuggestionsControl.Location = new System.Drawing.Point(Location.X, up_location);
            }
            else
            {
                m_ResourceNameSuggestionsControl.Location = new System.Drawing.Point(Location.X, down_location);
            }
        }

        private void OnTeamMemberClicked(object sender, TeamMember teamMember)
        {
            // Text is set before TeamMember because setting Text runs OnTextChanged, which clears
            // TeamMember.
            this.Text = teamMember.Name;
            this.TeamMember = teamMember;
            // Passes a Return key to OnKeyDown, the same path a typed Return takes, so KeyDown
            // handlers commit the choice.
            this.OnKeyDown(new KeyEventArgs(Keys.Return));
        }

        private void OnTeamMemberAdded(object sender, TeamMember teamMember)
        {
            // When the add flow found no member, the text and TeamMember are left unchanged.
            if (teamMember == null)
                return;

            this.Text = teamMember.Name;
            this.TeamMember = teamMember;
            this.OnKeyDown(new KeyEventArgs(Keys.Return));
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Detaches the suggestions so they never linger in a former parent.
            DismissSuggestions();
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            if (Parent == null)
            {
                return;
            }

            if (m_ResourceNameSuggestionsControl != null)
            {
                m_ResourceNameSuggestionsControl.FilterBy(this.Text);
                ShowSuggestions();
            }
        }

        /// <summary>
        /// The control is shown only when hidden, which avoids removing and re-adding it on every
        /// keystroke.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            this.TeamMember = null;
            if (m_ResourceNameSuggestionsControl != null)
            {
                m_ResourceNameSuggestionsControl.FilterBy(this.Text);
                if (!m_ResourceNameSuggestionsControl.Visible)
                {
                    ShowSuggestions();
                }
            }
        }

        /// <summary>
        /// Forwards the wheel so the list scrolls while focus stays in the text box.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (m_ResourceNameSuggestionsControl != null)
            {
                m_ResourceNameSuggestionsControl.OnMouseWheelCallback(e);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if(m_ResourceNameSuggestionsControl != null)
            {
                SetSuggestionsSize();
            }
        }

        /// <summary>
        /// Removes the control from its parent and then clears Parent, leaving it disabled and
        /// hidden until ShowSuggestions runs again.
        /// </summary>
        void DismissSuggestions()
        {
            if (m_ResourceNameSuggestionsControl == null)
            {
                return;
            }

            m_ResourceNameSuggestionsControl.Visible = false;
            m_ResourceNameSuggestionsControl.Enabled = false;

            if (m_ResourceNameSuggestionsControl.Parent != null)
            {
                if (m_ResourceNameSuggestionsControl.Parent.Controls.Contains(m_ResourceNameSuggestionsControl))
                {
                    m_ResourceNameSuggestionsControl.Parent.Controls.Remove(m_ResourceNameSuggestionsControl);
                    m_ResourceNameSuggestionsControl.Parent = null;
                }
            }
        }
        
        /// <summary>
        /// Detaches the control from any previous parent before adding it here, so it sits in one
        /// collection only.
        /// </summary>
        void ShowSuggestions()
        {
            if (m_ResourceNameSuggestionsControl == null)
            {
                return;
            }

            if (Parent == null)
            {
                return;
            }

            if (m_ResourceNameSuggestionsControl.Parent != null)
            {
                if (m_ResourceNameSuggestionsControl.Parent.Controls.Contains(m_ResourceNameSuggestionsControl))
                {
                    m_ResourceNameSuggestionsControl.Parent.Controls.Remove(m_ResourceNameSuggestionsControl);
                    m_ResourceNameSuggestionsControl.Parent = null;
                }
            }

            //Controls should always be add below any other control. Normally, because any other control wont be open when
            //we show suggestion and we also want some control open on top of suggestions.
            Parent.Controls.Add(m_ResourceNameSuggestionsControl);
            // This must come after the Add: SetSize raises SizeUpdated, and the positioning
            // handler returns early while Parent is null.
            m_ResourceNameSuggestionsControl.SetSize();
            m_ResourceNameSuggestionsControl.Enabled = true;
            m_ResourceNameSuggestionsControl.Visible = true;
        }

        /// <summary>
        /// The width is at least 145 scaled px and at least the box's own width; the height runs
        /// from 32 to 300 scaled px. Example: at scale 1.5 with a 180 px box, the width is max(218,
        /// 180) = 218 and the height is 48..450.
        /// </summary>
        private void SetSuggestionsSize()
        {
            if (m_ResourceNameSuggestionsControl == null)
            {
                return;
            }

            var widthPixels = 145;
            var width = Math.Max(
                (int)Math.Ceiling(widthPixels * Global.app.ScalingFactor),
                Width);
            m_ResourceNameSuggestionsControl.MinimumSize = new System.Drawing.Size(width, (int)Math.Ceiling(32 * Global.app.ScalingFactor));
            m_ResourceNameSuggestionsControl.MaximumSize = new System.Drawing.Size(width, (int)Math.Ceiling(300 * Global.app.ScalingFactor));
        }
    }
}
