/*
 * Plain settable data holder for three strings and a System.Drawing Image, with no validation.
 */
using System.Drawing;


namespace Velvario.GalraLix.Controls.ProjectTemplates
{
    public class LocalTemplateModel
    {

        public string Name { get; set; }

        public string Description { get; set; }

        public string MppName { get; set; }
        
        /// <summary>
        /// Starts null until set, since no constructor assigns it.
        /// </summary>
        public Image Image { get; set; }
    }
}
