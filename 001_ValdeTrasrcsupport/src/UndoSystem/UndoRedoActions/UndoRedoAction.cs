namespace ValdeTra.src.support.UndoSystem.UndoRedoActions
{
    /// <summary>
    /// A step of the project's undo history that knows how to take itself back and redo itself.
    /// </summary>
    public abstract class UndoRedoAction
    {
        public abstract void Undo();

        public abstract void Redo();
    }
}
