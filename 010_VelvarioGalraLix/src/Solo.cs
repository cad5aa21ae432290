using System;
using EltaVo;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix
{
    /// <summary>
    /// The program's error dialog for an unexpected error: the error is tracked and shown with the
    /// class and method it happened in.
    /// </summary>
    public static class Solo
    {
        public static void ErrorDialog(string className, string methodName, Exception e)
        {
            Tracking.TrackError(e);
            ErrorHandler.ShowError(className, methodName, e);
        }
    }
}
