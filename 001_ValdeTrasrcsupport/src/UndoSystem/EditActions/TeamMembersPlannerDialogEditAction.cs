using System;
using System.Collections.Generic;
using ValdeTra.Mpp;
using ValdeTra.src.support.UndoSystem.UndoRedoActions;

namespace ValdeTra.src.support.UndoSystem.EditActions
{
    /// <summary>
    /// The task edits made in the team member planner, kept as one undo step: the schedule of
    /// each task (start, finish, duration and its start constraint) as it was before its first
    /// edit. SwitchValues swaps the kept schedules with the tasks' current ones, so one call takes
    /// the edits back and the next one makes them again.
    /// </summary>
    public class TeamMembersPlannerDialogEditAction : UndoRedoAction
    {
        private class TaskSchedule
        {
            public DateTime Start;
            public DateTime Finish;
            public DateTime StartNoEarlierThan;
            public MPPDuration Duration;

            public static TaskSchedule Of(Task task)
            {
                return new TaskSchedule { Start = task.Start.Date, Finish = task.Finish.Date, StartNoEarlierThan = task.StartNoEarlierThan, Duration = task.Duration };
            }

            public void ApplyTo(Task task)
            {
                task.Start.Date = Start;
                task.Finish.Date = Finish;
                task.StartNoEarlierThan = StartNoEarlierThan;
                task.Duration = Duration;
            }
        }

        private readonly Dictionary<Task, TaskSchedule> schedules = new Dictionary<Task, TaskSchedule>();

        /// <summary>
        /// Starts an empty step. The arguments are those every registered step carries (the undo
        /// history, target, kind of item, field and group of edits); this step keeps tasks itself.
        /// </summary>
        public void Initialize(UndoRedo undoManager, object target, ClassType classType, int field, Guid guid)
        {
            schedules.Clear();
        }

        /// <summary>
        /// Called before a field of the task changes; only the first call for a task keeps its
        /// schedule.
        /// </summary>
        public void RegisterTaskEdit(Task task, int fieldId)
        {
            if (task != null && !schedules.ContainsKey(task))
            {
                schedules[task] = TaskSchedule.Of(task);
            }
        }

        public void SwitchValues()
        {
            var files = new HashSet<MPPFile>();
            foreach (Task task in new List<Task>(schedules.Keys))
            {
                TaskSchedule current = TaskSchedule.Of(task);
                schedules[task].ApplyTo(task);
                schedules[task] = current;
                files.Add(task.ParentFile);
            }
            foreach (MPPFile file in files)
            {
                file.CalculateProject();
            }
        }

        public override void Undo()
        {
            SwitchValues();
        }

        public override void Redo()
        {
            SwitchValues();
        }
    }
}
