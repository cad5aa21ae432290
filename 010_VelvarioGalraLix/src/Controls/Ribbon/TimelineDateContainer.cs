/*
 * Wraps a two-button panel, Date Format first and then Date Range, in a ControlContainerItem so it
 * can sit among ribbon items. The constructor creates both buttons, wires their Click events to
 * handlers that pass sender and args on to Global.app, and sets the panel as this item's Control.
 * SetLanguage then sets both buttons' language keys.
 */
using System;
using System.Windows.Forms;
using System.Drawing; 

using DevComponents.DotNetBar;

using ValdeTra.src.util;

using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Utils;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    /// This is a container for Timeline Date view.
    ///</summary>
    internal class TimelineDateContainer : ControlContainerItem
    {
        #region private members
        /// <summary>
        /// Both fields are set during construction, so SetLanguage can read them on any instance.
        /// </summary>
        private LeftImageLockableButtonItem m_DateFormat;
        private LeftImageLockableButtonItem m_DateRange;
       
        private RibbonUserControl m_userControl;
        #endregion

        #region public properties

        public LeftImageLockableButtonItem DateFormat
        {
            get { return m_DateFormat; }
        }

        public LeftImageLockableButtonItem DateRange
        {
            get { return m_DateRange; }
        }
        #endregion

        public TimelineDateContainer()
        {
            this.Initialize();
        }

        #region private functions
        private void Initialize()
        {
            this.InitializeButtonsGroup();
        }
        
        /// <summary>
        /// Only keys are set here. Neither button gets a title built by CreateButtonTitle.
        /// </summary>
        public void SetLanguage()
        {
            m_DateFormat.LangKeyTitle = "kTimeline_Ribbon_Date_Formats";
            m_DateRange.LangKeyTitle = "kTimeline_Ribbon_Date_Range"; 
        }

        private void InitializeButtonsGroup()
        {
            // Both buttons are 150 by 22. Date Format passes true as the fourth argument and Date
            // Range passes false, matching the first and second buttons in the other panels.
            m_DateFormat = new LeftImageLockableButtonItem(150, 22, Resources.TimelineDateRange, true, false, false);
            m_DateFormat.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.DateFormat;
            m_DateFormat.Click += new EventHandler(this.DateFormatButton_Click);


            m_DateRange = new LeftImageLockableButtonItem(150, 22, Resources.date_range, false, false, false);
            m_DateRange.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.DateRange; 
            m_DateRange.Click += new EventHandler(this.DateRangeButton_Click);
            
            #region add buttons to container
            // ResumeLayout(false) resumes layout without forcing an immediate layout pass.
            m_userControl = new RibbonUserControl(new Size(140, 90));
            m_userControl.Controls.Add(m_DateFormat);
            m_userControl.Controls.Add(m_DateRange);
            m_userControl.ResumeLayout(false);

            // Setting Control makes this item host the panel, and Size fixes the item at 140 by
            // 90.
            this.Control = m_userControl;
            this.Size = new Size(140, 90);
            #endregion
        }

        /// <summary>
        /// Both handlers pass the original sender and args unchanged to their Global.app methods.
        /// </summary>
        private void DateFormatButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemDateFormat_Click(sender, e);
        }

        private void DateRangeButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemDateRange_Click(sender, e);
        }
        #endregion
    }
}
