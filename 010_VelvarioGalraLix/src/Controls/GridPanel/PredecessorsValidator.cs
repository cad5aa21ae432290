/*
 * Checks the cells of a predecessor-editing grid for one task. The constructor builds the list of
 * tasks that may be chosen: all non-null tasks in the same project file, except the task itself
 * and its ancestors. IsCellValid picks a check by column number. The ID and name checks compare
 * the value against that list, the type check compares it against a fixed set of options ignoring
 * case, and the lag check passes when the lag validator does not throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;
using ValdeTra.support.Validators;

namespace Velvario.GalraLix.Controls.GridPanel
{
    class PredecessorsValidator
    {
        public List<Task> AvailableTasks { get; }

        public PredecessorsValidator(Task currentTask)
        {
            var parentTaskIds = new List<int>() { currentTask.ID };
            // Walks up the ParentTask chain, so task 5 under 3 under 1 excludes IDs 5, 3 and 1.
            for (var task = currentTask.ParentTask; task != null; task = task.ParentTask)
            {
                parentTaskIds.Add(task.ID);
            }

            AvailableTasks = currentTask.ParentFile.AllTasks.Cast<Task>().Where(task => !task.IsNull && !parentTaskIds.Contains(task.ID)).ToList();
        }

        public List<string> GetValidTaskNamesOrderByName()
        {
            return AvailableTasks.OrderBy(task => task.Name).Select(task => task.Name).ToList();
        }

        private bool IsIdValid(string input)
        {

            try
            {
                // Non-numeric or overflowing input makes Convert.ToInt32 throw, and the catch
                // below then returns false.
                if (!AvailableTasks.Select(t => t.ID).Contains(Convert.ToInt32(input)))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        public bool IsCellValid(int column, string value)
        {
            switch (column)
            {
                case 1:
                    return IsIdValid(value);
                case 2:
                    return IsTaskNameValid(value);
                case 3:
                    return IsTypeValid(value);
                case 4:
                    return IsLagValid(value);
                default:
                    // Column 0 and any column above 4 accept every value.
                    return true;
            }
        }

        private bool IsTypeValid(string value)
        {

            var options = new List<string>()
            {
                "FS", "FF", "SF", "SS", "Finish-to-Start (FS)", "Start-to-Start (SS)", "Finish-to-Finish (FF)", "Start-to-Finish (SF)", "(None)"
            }.ConvertAll(s => s.ToLowerInvariant());
            if (!options.Contains(value.ToLowerInvariant()))
            {
                return false;
            }

            return true;
        }

        private bool IsTaskNameValid(string value)
        {

            try
            {

                // A null value or a null task name throws here, so it counts as invalid.
                if (!AvailableTasks.Select(t => t.Name.ToLower()).Contains(value.ToLower()))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        private bool IsLagValid(string value)
        {
            try
            {
                // The parsed result is thrown away, because only whether it throws decides
                // validity.
                new TalvaDor.HLagUpAndDown.LagValidator(new DurationValidator(Global.app.mFile)).GetValidatedUserInput(value);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
