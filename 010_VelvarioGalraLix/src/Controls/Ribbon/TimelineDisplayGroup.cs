/*
 * Builds the Display group of the ribbon's Timeline tab: one 140 by 90 panel with a Zoom to Screen
 * button. The button asks the timeline screen's controller to zoom the timeline to fit the screen.
 */
using System.Drawing;

using Velvario.GalraLix.Properties;
using Velvario.Views.Timeline.src.Data;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Display ribbon bar group of the Timeline tab: a panel with Zoom to Screen.
    ///</summary>
    internal class TimelineDisplayGroup : RibbonBarGroup
    {
        #region private members
        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_ZoomToScreenButton;
        #endregion

        public TimelineDisplayGroup()
        {
            this.InitializeRibbonBar("ribbonBarTimelineDisplay", "Display");
            m_ZoomToScreenButton = CreateHalfSizeButton(140, Resources.TimelineZoomToScreen, true, RibbonButtonItemType.TimelineZoomToScreen);
            // _timelineScreen is read when the button is clicked, not when the group is built, so
            // the screen can be created after this group.
            m_ZoomToScreenButton.Click += (sender, e) => Global.app._timelineScreen.Controller.Zoom(TimelineDataExtractor.ZoomType.ToScreen);
            m_userControl = CreateUserControl(new Size(140, 90), m_ZoomToScreenButton);
            AddUserControl(m_userControl);
        }

        public void SetLanguage()
        {
            m_ZoomToScreenButton.LangKeyTitle = "kTimeline_Ribbon_Zoom_To_Screen";
        }
    }
}
