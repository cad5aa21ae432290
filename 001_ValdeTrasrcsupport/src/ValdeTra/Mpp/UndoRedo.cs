using System.Collections.Generic;
using ValdeTra.src.support.UndoSystem.UndoRedoActions;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The project's undo history: the newest action is undone first, an undone action can be
    /// redone until a new action is registered.
    /// </summary>
    public class UndoRedo
    {
        private readonly Stack<UndoRedoAction> undoActions = new Stack<UndoRedoAction>();

        private readonly Stack<UndoRedoAction> redoActions = new Stack<UndoRedoAction>();

        private readonly MPPFile file;

        private int pauses;

        public UndoRedo()
        {
        }

        public UndoRedo(MPPFile file)
        {
            this.file = file;
        }

        /// <summary>
        /// The kinds of step the program registers.
        /// </summary>
        public enum ActionType
        {
            Generic,
            kModify,
            ApplyFilter,
            ApplyTable,
            SwitchView,
            TaskBoardMoveTaskBetweenColumns,
            TaskBoardMoveTaskBetweenSprints,
        }

        /// <summary>
        /// Called after each step is registered.
        /// </summary>
        public System.EventHandler notifyActionRegistered { get; set; }

        /// <summary>
        /// Setting it pauses registering (as Pause), or ends every pause.
        /// </summary>
        public bool IsRegisteringPaused { get => pauses > 0; set => pauses = value ? System.Math.Max(pauses, 1) : 0; }

        /// <summary>
        /// Steps are not registered from Pause to the matching Resume.
        /// </summary>
        public void Pause()
        {
            pauses++;
        }

        public void Resume()
        {
            pauses = System.Math.Max(0, pauses - 1);
        }

        public void ResetActions()
        {
            undoActions.Clear();
            redoActions.Clear();
            notifyActionRegistered?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Registers a step of the program. When target is a delegate, undoing the step calls it
        /// with what the active view shows now: the table name (ApplyTable), the filter name and
        /// highlighting (ApplyFilter), the view name (SwitchView); redoing it calls it with what
        /// the view showed when the step was undone.
        /// </summary>
        public void RegisterAction(ActionType type, object target = null, ClassType classType = ClassType.None, ushort field = ushort.MaxValue, System.Guid? guid = null)
        {
            RegisterAction(new ProgramAction(type, target as System.Delegate, () => State(type)), true);
        }

        private object[] State(ActionType type)
        {
            ViewData view = file?.ActiveViewData;
            switch (type)
            {
                case ActionType.ApplyTable: return new object[] { view?.TableName };
                case ActionType.ApplyFilter: return new object[] { view?.FilterName, view?.Highlight ?? false };
                case ActionType.SwitchView: return new object[] { view?.Name };
                default: return new object[0];
            }
        }

        private class ProgramAction : UndoRedoAction
        {
            private readonly System.Delegate action;
            private readonly System.Func<object[]> state;
            private object[] before;
            private object[] after;

            public ProgramAction(ActionType type, System.Delegate action, System.Func<object[]> state)
            {
                this.action = action;
                this.state = state;
                before = state();
            }

            public override void Undo()
            {
                after = state();
                Call(before);
            }

            public override void Redo()
            {
                Call(after);
            }

            private void Call(object[] values)
            {
                if (action != null && values != null && action.Method.GetParameters().Length == values.Length)
                {
                    action.DynamicInvoke(values);
                }
            }
        }

        public bool CanUndo => undoActions.Count > 0;

        public bool CanRedo => redoActions.Count > 0;

        /// <summary>
        /// An action that is not added to the undo history is left out of it.
        /// </summary>
        public void RegisterAction(UndoRedoAction action, bool addToUndo)
        {
            if (!addToUndo || IsRegisteringPaused)
            {
                return;
            }
            undoActions.Push(action);
            redoActions.Clear();
            notifyActionRegistered?.Invoke(this, System.EventArgs.Empty);
        }

        public void Undo()
        {
            if (CanUndo)
            {
                UndoRedoAction action = undoActions.Pop();
                action.Undo();
                redoActions.Push(action);
            }
        }

        public void Redo()
        {
            if (CanRedo)
            {
                UndoRedoAction action = redoActions.Pop();
                action.Redo();
                undoActions.Push(action);
            }
        }
    }
}
