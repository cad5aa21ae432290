using System;
using System.Windows.Forms;

using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Forms;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Agile ribbon bar group of the View tab: the large Agile button, which picks the file's
    ///  agile methodology.
    ///</summary>
    internal class ViewAgileGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_AgileButton;
        #endregion

        #region public properties
        public LockableButtonItem AgileButton
        {
            get { return m_AgileButton; }
        }
        #endregion

        public ViewAgileGroup()
        {
            this.InitializeRibbonBar("ribbonViewAgileGroup", "Agile");
            m_AgileButton = CreateLargeButton("m_ViewAgileButton", "Agile", Resources.planning, RibbonButtonItemType.ViewAgile);
            m_AgileButton.Click += new EventHandler(this.AgileButton_Click);
            this.Items.Add(m_AgileButton);
        }

        public void SetLanguage()
        {
            m_AgileButton.Text = Global.app.CreateButtonTitle("TASK_AGILE", 28, 80, "center", 0);
        }

        /// <summary>
        /// The dialog writes the chosen methodology to the file on OK; the Scrum and Kanban tabs
        /// then follow it.
        /// </summary>
        private void AgileButton_Click(object sender, EventArgs e)
        {
            using (AgileMethodology dialog = new AgileMethodology(Global.app.mFile))
            {
                if (dialog.ShowDialog(Global.app) == DialogResult.OK)
                {
                    Global.app.ToggleAgileTabs();
                }
            }
        }
    }
}
