/*
 * Declares three interfaces for the collaboration screen. One shows online users and a side text,
 * one is a non-blocking dialog whose cancel and connect actions are supplied by the caller, and
 * one is a session dialog that takes a count of seconds plus yes and no actions.
 */
using System;
using System.Collections.Generic;
using Velvario.GalraLix.Controls.Collaborative;

namespace Velvario.GalraLix.src.Screens.Collaborative_Gantt_Chart
{
    internal interface ICollaborationInfo
    {
        List<NameAndColor> NameAndColors { get; set; }

        void SetRightText(string text);

        void RefreshOnlineUsers();
    }

    internal interface ICollaborationInfoDialog
    {
        /// <summary>
        /// This contrasts with ShowDialog on ITaskUpdateAutoCloseSessionDialog below, whose name
        /// carries no non-blocking promise.
        /// </summary>
        void ShowDialogNonBlocking();

        void CloseDialog();

        void SetMainText(string text);

        /// <summary>
        /// Callers hand over the action to run rather than subscribing to an event, so each dialog
        /// holds whatever action it was last given.
        /// </summary>
        void SetActionOnCancel(Action action);

        void SetActionOnConnect(Action action);

        bool ConnectIsShown { get; set; }
    }

    internal interface ITaskUpdateAutoCloseSessionDialog
    {
        void Initalize(int numberOfSeconds);

        void SetActionOnYes(Action action);

        void SetActionOnNo(Action action);

        void CloseDialog();

        void ShowDialog();
    }
}
