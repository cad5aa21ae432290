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

        public bool CanUndo => undoActions.Count > 0;

        public bool CanRedo => redoActions.Count > 0;

        /// <summary>
        /// An action that is not added to the undo history is left out of it.
        /// </summary>
        public void RegisterAction(UndoRedoAction action, bool addToUndo)
        {
            if (!addToUndo)
            {
                return;
            }
            undoActions.Push(action);
            redoActions.Clear();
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
