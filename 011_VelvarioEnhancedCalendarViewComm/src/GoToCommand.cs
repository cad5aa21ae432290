/*
 * Builds a navigation command call holding either a date or an integer id, named after this class
 * with a new GUID id, and sends it through a WebViewManager. Both overloads produce the same Name,
 * so only the type of the single argument tells the two forms apart.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using System;

namespace Velvario.EnhancedCalendarView.Commands
{
    public class GoToCommand : AbstractCommand
    {
        private GoToCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        public void Call(WebViewManager webViewManager)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            SendCommandCall(webViewManager);
        }

        public static GoToCommand SetArguments(DateTime date)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(GoToCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { date }
            };

            return new GoToCommand(commandCall);
        }

        /// <summary>
        /// Same call shape as the date overload, but the one argument is an int.
        /// </summary>
        public static GoToCommand SetArguments(int id)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(GoToCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { id }
            };

            return new GoToCommand(commandCall);
        }
    }
}
