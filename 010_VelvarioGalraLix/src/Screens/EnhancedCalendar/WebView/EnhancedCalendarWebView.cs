using Velvario.EnhancedCalendarView.Web;
using Velvario.GalraLix.src.Screens.EnhancedCalendar;

namespace Velvario.GalraLix.Screens.EnhancedCalendar.WebView
{
    /// <summary>
    /// The browser of the calendar view, showing the calendar page.
    /// </summary>
    public class EnhancedCalendarWebView : LocalPageWebView
    {
        public EnhancedCalendarWebView()
            : base(EnhancedCalendarViewController.WebAppUrl, typeof(EnhancedCalendarViewController).Assembly,
                "Velvario.EnhancedCalendarView.Web", "WebView_EnhancedCalendar")
        {
        }

        /// <summary>
        /// The view showing this browser.
        /// </summary>
        public SEnhancedCalendar EnhancedCalendar { get; set; }
    }
}
