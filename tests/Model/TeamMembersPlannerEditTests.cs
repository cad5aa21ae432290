/*
 * Records two field edits on a task through the team-members-planner edit action, recalculates the
 * schedule, then undoes and redoes the action. On undo, the task's start, finish and duration text
 * must return to their values before the first edit. On redo they must reach the edited values
 * again.
 */
using System;
using System.Globalization;
using ValdeTra.Mpp;
using ValdeTra.src.support.UndoSystem.EditActions;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class TeamMembersPlannerEditTests
    {
        [Fact]
        public void UndoRestoresTheScheduleBeforeTheFirstEditAndRedoMakesTheEditsAgain()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task docs = Task(file, "Docs");
            var before = (docs.Start.Date, docs.Finish.Date, docs.Duration.ToString());
            var action = new TeamMembersPlannerDialogEditAction();
            action.Initialize(file.undoManager, null, ClassType.Task, -1, Guid.NewGuid());

            // Each RegisterTaskEdit is called before its SetField, while the field still holds its
            // value from before that edit.
            action.RegisterTaskEdit(docs, 35);
            docs.SetField(35, new DateTime(2026, 4, 1, 8, 0, 0).ToString(CultureInfo.CurrentCulture));
            action.RegisterTaskEdit(docs, 29);
            docs.SetField(29, "5d");
            file.CalculateProject();
            var edited = (docs.Start.Date, docs.Finish.Date, docs.Duration.ToString());

            action.Undo();
            Assert.Equal(before, (docs.Start.Date, docs.Finish.Date, docs.Duration.ToString()));
            action.Redo();
            Assert.Equal(edited, (docs.Start.Date, docs.Finish.Date, docs.Duration.ToString()));
        }
    }
}
