using System;
using System.Collections.Generic;
using ValdeTra.Mpp;
using ValdeTra.src.support.UndoSystem.UndoRedoActions;

namespace ValdeTra.support.Fill
{
    public static class FillManager
    {
        /// <summary>
        /// Copies the fields (IDs) of the sources into the targets, both tasks or both resources:
        /// target i gets the values of source i (the sources over again when there are fewer, so
        /// one source fills every target). A value a field can't take, or a field an item has
        /// not, is left out. The caller has put the sources and targets in the order of the fill's
        /// direction (type). The project is then rescheduled; with registerUndo one step of the
        /// undo history takes the fill back.
        /// </summary>
        public static void FillForSelection(ViewData view, List<object> fillFrom, List<object> toFill, List<int> fields, FillType type, Guid guid, bool registerUndo)
        {
            if (fillFrom.Count == 0)
            {
                return;
            }
            var changes = new List<FieldChange>();
            for (int i = 0; i < toFill.Count; i++)
            {
                object source = fillFrom[i % fillFrom.Count];
                foreach (int field in fields)
                {
                    string text = Text(source, field, view);
                    string old = Text(toFill[i], field, view);
                    if (text != null && text != old && Set(toFill[i], field, text, guid))
                    {
                        changes.Add(new FieldChange { Item = toFill[i], Field = field, Old = old, New = text, Guid = guid });
                    }
                }
            }
            view.ParentFile.CalculateProject();
            view.ParentFile.undoManager.RegisterAction(new FillAction(view.ParentFile, changes), registerUndo && changes.Count > 0);
        }

        /// <summary>
        /// Dates with their times (format 0), so a filled date keeps its hour.
        /// </summary>
        internal static string Text(object item, int field, ViewData view)
        {
            if (item is Task task)
            {
                return task.GetTaskFieldText(field, 0, view.ParentFile.Lang);
            }
            return (item as Resource)?.GetResourceFieldText(field, 0, view.ParentFile.Lang);
        }

        private static bool Set(object item, int field, string text, Guid guid)
        {
            try
            {
                if (item is Task task)
                {
                    task.SetField(field, text, false, true, guid, true, true);
                }
                else
                {
                    ((Resource)item).SetField(field, text);
                }
                return true;
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
            {
                return false;
            }
        }

        internal class FieldChange
        {
            public object Item;
            public int Field;
            public string Old;
            public string New;
            public Guid Guid;
        }

        /// <summary>
        /// The fill's changes as one undo step; a field typed in the grid is one too.
        /// </summary>
        internal class FillAction : UndoRedoAction
        {
            private readonly MPPFile file;
            private readonly List<FieldChange> changes;

            public FillAction(MPPFile file, List<FieldChange> changes)
            {
                this.file = file;
                this.changes = changes;
            }

            public override void Undo()
            {
                for (int i = changes.Count - 1; i >= 0; i--)
                {
                    Set(changes[i].Item, changes[i].Field, changes[i].Old, changes[i].Guid);
                }
                file.CalculateProject();
            }

            public override void Redo()
            {
                foreach (FieldChange change in changes)
                {
                    Set(change.Item, change.Field, change.New, change.Guid);
                }
                file.CalculateProject();
            }
        }
    }
}
