using System;
using ValdeTra.Mpp;
using ValdeTra.src.support.UndoSystem.UndoRedoActions;

namespace ValdeTra.src.support.UndoSystem.EditActions.Timeline
{
    /// <summary>
    /// A timeline edit made in the timeline page, which keeps the edit in its own history under
    /// its step id. Undoing or redoing it in the project's history raises the event the page is
    /// told through, so both histories move together.
    /// </summary>
    public class UpdateTimelineDefinitionFromWebEditAction : UndoRedoAction
    {
        public event EventHandler UndoPerformed;

        public event EventHandler RedoPerformed;

        private UpdateTimelineDefinitionFromWebEditAction()
        {
        }

        /// <summary>
        /// Adds the page's step to the project's undo history and returns it.
        /// </summary>
        public static UpdateTimelineDefinitionFromWebEditAction Register(long undoStepId, MPPFile file)
        {
            var action = new UpdateTimelineDefinitionFromWebEditAction();
            file.undoManager.RegisterAction(action, addToUndo: true);
            return action;
        }

        public override void Undo()
        {
            UndoPerformed?.Invoke(this, EventArgs.Empty);
        }

        public override void Redo()
        {
            RedoPerformed?.Invoke(this, EventArgs.Empty);
        }
    }
}
