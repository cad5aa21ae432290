/*
 * Wraps a modal TaskUpdateAutoCloseSessionDialog: Initalize and the two setters only store a
 * seconds count and two callbacks, and ShowDialog builds a new dialog each time, passes it those
 * stored values and shows it modally, owned by Global.app. Values set after ShowDialog do not
 * reach the open dialog. _isShown blocks a second dialog, and CloseDialog does its work through
 * Global.app.Invoke so it can be called off the UI thread.
 */
using Velvario.GalraLix.src.Forms;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Screens.Collaborative_Gantt_Chart
{
    class TaskUpdateAutoCloseSessionDialogImpl : ITaskUpdateAutoCloseSessionDialog
    {
        private bool _isShown = false;
        TaskUpdateAutoCloseSessionDialog _instanceDialog;
        int _numberOfSeconds;
        Action _actionYes;
        Action _actionNo;
        public void Initalize(int numberOfSeconds)
        {
            _numberOfSeconds = numberOfSeconds;
        }

        public void SetActionOnYes(Action action)
        {
            _actionYes = action;
        }

        public void SetActionOnNo(Action action)
        {
            _actionNo = action;
        }

        public void CloseDialog()
        {
            if (_isShown)
            {
                Global.app.Invoke(new Action(() =>
                {
                    _isShown = false;
                    _instanceDialog.CloseDialog();
                }));
            }
        }

        public void ShowDialog()
        {
            if (_isShown)
            {
                return;
            }
            // Set before the blocking modal call, and cleared only by CloseDialog.
            _isShown = true;
            _instanceDialog = new TaskUpdateAutoCloseSessionDialog();
            _instanceDialog.SetActionOnYes(_actionYes);
            _instanceDialog.SetActionOnNo(_actionNo);
            _instanceDialog.Initalize(_numberOfSeconds);
            _instanceDialog.ShowDialog(Global.app);
        }
    }
}
