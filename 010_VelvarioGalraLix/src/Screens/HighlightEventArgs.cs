/*
 * Event data that carries one writable row index, which starts at -1.
 */
using System;


using DevComponents.DotNetBar;
using System.Web.UI.WebControls;
using System.Security.Policy;
using System.Windows.Media.Animation;
using Velvario.EnhancedCalendar;

namespace Velvario.GalraLix.Screens
{
    public class HighlightEventArgs : EventArgs 
    {
        public int HighlightedRow;

        public HighlightEventArgs()
            : base()
        {
            // The public field keeps -1 until a caller assigns a row.
            this.HighlightedRow = -1;
        }
    }
}
