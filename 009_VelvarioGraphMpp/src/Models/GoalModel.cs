/*
 * Turns a project goal read from a project file into a flat view model with display strings and
 * status flags. FromMpp fills the model by calling the static helpers. The cost and deadline
 * helpers format whichever criterion applies, as a culture currency or as a date in the file's
 * default format, and return an empty string for the other one. The budget and lateness checks
 * find the goal's task first through the goal and then by unique ID, and they return false when
 * neither lookup finds it.
 */
using ValdeTra.Mpp;
using ValdeTra.src.support.ProjectGoals;
using System;

namespace Velvario.Graph.Mpp.Models
{
    public class GoalModel
    {
        public string GoalName { get; set; }

        public string TaskName { get; set; }

        public string Criterion { get; set; }

        public string Value { get; set; }

        public string CostValue { get; set; }

        public string DeadlineValue { get; set; }

        public bool Completed { get; set; }

        public bool Late { get; set; }

        public bool OverBudget { get; set; }

        public bool OnBudget { get; set; }

        public bool CostCriterion { get; set; }

        public string Status { get; set; }

        public static GoalModel FromMpp(MPPFile mppFile, ProjectGoalModel mppProjectGoal)
        {
            // Computed once, so OverBudget and OnBudget are always exact opposites.
            bool overBudget = GoalModel.IsOverBudgetStatus(mppFile, mppProjectGoal);
            var model = new GoalModel
            {
                GoalName = ProjectModel.GetCorrectItemName(mppProjectGoal.GoalName),
                TaskName = mppProjectGoal.TaskName,
                Criterion = mppProjectGoal.CriteriaAsString(mppFile.Lang),
                Value = (mppProjectGoal.Criteria == ProjectGoalCriteriaType.Cost ?
                         mppProjectGoal.CostCriteriaValue.ToString() :
                         mppProjectGoal.DeadlineCriteriaValue.ToString()),
                Completed = mppProjectGoal.Status,
                OverBudget = overBudget,
                OnBudget = !overBudget,
                Late = GoalModel.IsLateStatus(mppFile, mppProjectGoal),
                CostCriterion = mppProjectGoal.Criteria == ProjectGoalCriteriaType.Cost,
                CostValue = GoalModel.GetCostCriterionValue(mppFile, mppProjectGoal),
                DeadlineValue = GoalModel.GetDeadlineCriterionValue(mppFile, mppProjectGoal),
                Status = (mppProjectGoal.Status ? "succes" : "failed")
            };
            return model;
        }

        /// <summary>
        /// definition of a cost criteria
        /// </summary>
        public static string GetCostCriterionValue(MPPFile file, ProjectGoalModel goal)
        {
            if (goal.Criteria == ProjectGoalCriteriaType.Cost)
            {
                // The raw criterion value is wrapped with the file and formatted as currency in
                // the current thread culture, so the same goal prints differently under different
                // cultures.
                var cost = new MPPCost(file, goal.CostCriteriaValue);
                return cost.Cost.ToString("C", System.Globalization.CultureInfo.CurrentCulture);
            }
            return "";
        }

        /// <summary>
        /// definition of a Deadline criteria
        /// </summary>
        public static string GetDeadlineCriterionValue(MPPFile file, ProjectGoalModel goal)
        {
            if (goal.Criteria == ProjectGoalCriteriaType.Deadline)
            {
                var date = new MPPDate(file, goal.DeadlineCriteriaValue);
                // Uses the file's own default date view setting, not the current culture.
                return date.ToString(file.OptionsViewDate.Default);
            }
            return "";
        }

        /// <summary>
        /// The goal's task costs more than the goal's cost criterion value,
        /// or, for other criteria, more than the task's max-cost custom field;
        /// else it is not over budget.
        /// </summary>
        public static bool IsOverBudgetStatus(MPPFile file, ProjectGoalModel goal)
        {
            Task goalTask = goal.GetTask(file);
            if (goalTask == null)
            {
                goalTask = file.getTaskByUniqueID(goal.TaskUniqueId);
                if (goalTask == null)
                {
                    return false;
                }
            }

            // With no value in the max-cost custom field, the goal counts as not over budget, even
            // when its criterion is cost.
            var finfo = MPPFields.GetTaskPropertyValue(file.ProjectTaskStatusMethod.MaxCostCustomFieldId, goalTask);
            if (finfo == null)
            {
                return false;
            }

            // For a cost goal, the limit is the goal's own value; for any other criterion, it is
            // the custom field value read as an MPPCost.
            decimal costCheck = (goal.Criteria == ProjectGoalCriteriaType.Cost) ?
                goal.CostCriteriaValue :
                ((MPPCost)MPPFields.GetTaskPropertyValue(file.ProjectTaskStatusMethod.MaxCostCustomFieldId, goalTask)).Cost;
            // A limit of zero or less turns the check off. Example: a limit of 500 and a task cost
            // of 650 give true, while a limit of 0 gives false whatever the cost.
            return costCheck > decimal.Zero && goalTask.Cost.Cost > costCheck;
        }

        /// <summary>
        /// The goal's task has a deadline (not DateTime.MinValue)
        /// and finishes after it; else it is not late.
        /// </summary>
        public static bool IsLateStatus(MPPFile file, ProjectGoalModel goal)
        {
            Task goalTask = goal.GetTask(file);
            if (goalTask == null)
            {
                goalTask = file.getTaskByUniqueID(goal.TaskUniqueId);
                if (goalTask == null)
                {
                    return false;
                }
            }

            // A deadline dated DateTime.MinValue counts as unset; otherwise the finish must be
            // strictly later, so finishing on the exact deadline tick is not late.
            return goalTask.Deadline.Date != DateTime.MinValue &&
                   goalTask.Deadline.Date != DateTime.MinValue &&
                   goalTask.Deadline.Ticks < goalTask.Finish.Ticks;
        }
    }
}
