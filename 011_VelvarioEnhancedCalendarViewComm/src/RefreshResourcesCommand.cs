/*
 * Sends a list of selectable resources together with a list of task ids to the web application as
 * one named command. SetArguments creates the only kind of instance, and Call sends it after a
 * null check.
 */
using System;
using System.Collections.Generic;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    internal class RefreshResourcesCommand : AbstractCommand
    {
        #region Constructors

        private RefreshResourcesCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends the command to the web application.
        /// </summary>
        /// <param name="webViewManager">The <see cref="WebViewManager"/> used to communicate with the web application.</param>
        public void Call(WebViewManager webViewManager)
        {
            // Guards the send so a null manager fails here with a clear parameter name.
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            SendCommandCall(webViewManager, null);
        }

        /// <summary>
        /// Resources go to Args[0] and task ids to Args[1]. A new GUID string becomes the Id on
        /// each call, and Name is the class name through nameof.
        /// </summary>
        public static RefreshResourcesCommand SetArguments(List<SelectableEnhancedCalendarResource> resources, List<int> taskIds)
        {
            CommandCall commandCall = new CommandCall
            {
                Name = nameof(RefreshResourcesCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { resources, taskIds}
            };

            return new RefreshResourcesCommand(commandCall);
        }

        #endregion
    }
}
