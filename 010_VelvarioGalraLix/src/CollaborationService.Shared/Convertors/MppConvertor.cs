using System;
using System.Collections.Generic;
using CollaborationService.Shared.Models;
using ValdeTra.Mpp;
using Task = ValdeTra.Mpp.Task;

namespace CollaborationService.Shared.Convertors
{
    /// <summary>
    /// Writes the hub's project into the open file: the hub's tasks in its order (a task keeps its
    /// object when its unique id is already in the file), then their fields. The hub keeps the
    /// undo history, so no change here is undoable.
    /// </summary>
    public class MppConvertor
    {
        private readonly MPPFile _file;

        public MppConvertor(MPPFile file)
        {
            _file = file;
        }

        public void UpdateMpp(ProjectModel projectModel, List<TaskOtherFields> otherTaskFields)
        {
            var existing = new Dictionary<int, Task>();
            foreach (Task task in _file.AllTasks)
            {
                existing[task.UniqueID] = task;
            }

            var tasks = new List<Task> { _file.ProjectTask };
            var tasksByUniqueId = new Dictionary<int, Task>();
            foreach (TaskModel taskModel in projectModel.Tasks)
            {
                if (!existing.TryGetValue(taskModel.UniqueId, out Task task) || task == _file.ProjectTask)
                {
                    task = new Task(_file) { UniqueID = taskModel.UniqueId };
                }
                task.ID = tasks.Count;
                tasks.Add(task);
                tasksByUniqueId[task.UniqueID] = task;
            }
            _file.AllTasks.Clear();
            foreach (Task task in tasks)
            {
                _file.AllTasks.Add(task);
            }

            // Field by field over all tasks, so that every task is in place before the
            // predecessors name them.
            foreach (int fieldType in TaskModel.FieldTypes)
            {
                foreach (TaskModel taskModel in projectModel.Tasks)
                {
                    if (taskModel.Fields.TryGetValue(fieldType, out string text))
                    {
                        SetField(tasksByUniqueId[taskModel.UniqueId], fieldType, text);
                    }
                }
            }

            UpdateTaskOtherFields(otherTaskFields, tasksByUniqueId);
            _file.CalculateProject();
        }

        /// <summary>
        /// Fields of tasks that are not in the file are left out.
        /// </summary>
        public void UpdateTaskOtherFields(List<TaskOtherFields> otherTaskFields, Dictionary<int, Task> tasksDictionary)
        {
            foreach (TaskOtherFields taskFields in otherTaskFields ?? new List<TaskOtherFields>())
            {
                if (!tasksDictionary.TryGetValue(taskFields.TaskUniqueId, out Task task))
                {
                    continue;
                }
                foreach (KeyValuePair<int, string> field in taskFields.Fields)
                {
                    SetField(task, field.Key, field.Value);
                }
            }
        }

        /// <summary>
        /// A field the model can't set from text is left as it is. The file's hook that sends
        /// edits to the hub is held aside, so the hub's own values are not sent back.
        /// </summary>
        private static void SetField(Task task, int fieldType, string text)
        {
            var sendToHub = task.ParentFile.TaskSetFieldAction;
            task.ParentFile.TaskSetFieldAction = null;
            try
            {
                task.SetField(fieldType, text, false, true, null, true, true);
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            finally
            {
                task.ParentFile.TaskSetFieldAction = sendToHub;
            }
        }
    }
}
