using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ValdeTra.Mpp;

namespace ValdeTra.src.schedule.MultipleBaselines
{
    /// <summary>
    /// Applies the Set Baseline dialog's choices to the project's tasks. The fields are found
    /// by the category names: baseline "Baseline1" is Baseline1Start, Baseline1Finish,
    /// Baseline1Duration, Baseline1Work and Baseline1Cost; interim pair "Start1_Finish1" is
    /// Start1 and Finish1, "Start_Finish" the scheduled Start and Finish.
    /// </summary>
    public static class BaselineHandler
    {
        /// <summary>
        /// Saving a baseline copies each task's scheduled start, finish, duration, work and cost
        /// into it and records when it was saved. For selected tasks the roll-up options then
        /// work the baseline of their summary tasks (all of them, or the selected ones) out
        /// from their subtasks. An interim plan copies one start/finish pair into another.
        /// </summary>
        public static void SetParentProjectBaselineBasedOnModel(SetBaselineModel model, MPPFile file)
        {
            List<Task> tasks = model.ForEntireProject
                ? file.AllTasks.Cast<Task>().ToList()
                : file.AllTasks.Cast<Task>().Where(t => model.SelectedTasksIds?.Contains(t.ID) == true).ToList();
            if (model.SetBaseline)
            {
                string baseline = model.BaselineFieldCategory.ToString();
                foreach (Task task in tasks)
                {
                    SetBaseline(task, baseline);
                }
                if (!model.ForEntireProject && (model.RollUpToAllSummaryTasks || model.RollUpIntoSelectedSummaryTasks))
                {
                    IEnumerable<Task> summaries = tasks.SelectMany(Ancestors).Distinct()
                        .Where(s => model.RollUpToAllSummaryTasks || tasks.Contains(s));
                    foreach (Task summary in summaries.OrderByDescending(s => s.OutlineLevel))
                    {
                        RollUp(summary, baseline);
                    }
                }
                file.BaselineLastSaveDate[(int)model.BaselineFieldCategory] = DateTime.Now;
            }
            else if (model.SetInterimPlan)
            {
                string[] from = StartFinishFields(model.CopyFieldCategory.ToString());
                string[] into = StartFinishFields(model.IntoFieldCategory.ToString());
                foreach (Task task in tasks)
                {
                    SetDate(task, into[0], GetDate(task, from[0]));
                    SetDate(task, into[1], GetDate(task, from[1]));
                }
            }
        }

        private static void SetBaseline(Task task, string baseline)
        {
            MPPFile file = task.ParentFile;
            SetDate(task, baseline + "Start", task.Start.Date);
            SetDate(task, baseline + "Finish", task.Finish.Date);
            Field(baseline + "Duration").SetValue(task, new MPPDuration(file, task.Duration.Duration, task.Duration.Type));
            SetWork(task, baseline, task.Work.Minutes);
            Field(baseline + "Cost").SetValue(task, new MPPCost(file, task.Cost.Cost));
        }

        /// <summary>
        /// The summary's baseline spans its subtasks' baselines and adds up their work and cost.
        /// </summary>
        private static void RollUp(Task summary, string baseline)
        {
            MPPFile file = summary.ParentFile;
            List<Task> children = file.AllTasks.Cast<Task>().Where(t => t.ParentTask == summary && t != summary).ToList();
            List<DateTime> starts = children.Select(c => GetDate(c, baseline + "Start")).Where(d => d != DateTime.MinValue).ToList();
            List<DateTime> finishes = children.Select(c => GetDate(c, baseline + "Finish")).Where(d => d != DateTime.MinValue).ToList();
            if (starts.Count == 0 || finishes.Count == 0)
            {
                return;
            }
            DateTime start = starts.Min();
            DateTime finish = finishes.Max();
            SetDate(summary, baseline + "Start", start);
            SetDate(summary, baseline + "Finish", finish);
            decimal days = Math.Round(file.Calendar.WorkBetween(start, finish) / file.ProjectHeader.MinutesPerDay, 2);
            Field(baseline + "Duration").SetValue(summary, new MPPDuration(file, days, TimeUnitsEnum.Days));
            SetWork(summary, baseline, children.Sum(c => ((MPPDuration)Field(baseline + "Work").GetValue(c))?.Minutes ?? 0));
            Field(baseline + "Cost").SetValue(summary, new MPPCost(file, children.Sum(c => ((MPPCost)Field(baseline + "Cost").GetValue(c))?.Cost ?? 0)));
        }

        private static IEnumerable<Task> Ancestors(Task task)
        {
            for (Task parent = task.ParentTask; parent != null; parent = parent.ParentTask)
            {
                yield return parent;
            }
        }

        private static string[] StartFinishFields(string category)
        {
            return category.StartsWith("Baseline") ? new[] { category + "Start", category + "Finish" } : category.Split('_');
        }

        /// <summary>
        /// Baseline work is MPPWork but for the first baseline, which holds hours.
        /// </summary>
        private static void SetWork(Task task, string baseline, decimal minutes)
        {
            PropertyInfo work = Field(baseline + "Work");
            work.SetValue(task, work.PropertyType == typeof(MPPWork)
                ? new MPPWork(task.ParentFile, (double)minutes * 1000)
                : new MPPDuration(task.ParentFile, minutes / 60, TimeUnitsEnum.Hours));
        }

        private static DateTime GetDate(Task task, string field)
        {
            return ((MPPDate)Field(field).GetValue(task))?.Date ?? DateTime.MinValue;
        }

        private static void SetDate(Task task, string field, DateTime date)
        {
            Field(field).SetValue(task, new MPPDate(task.ParentFile, date));
        }

        private static PropertyInfo Field(string name)
        {
            return typeof(Task).GetProperty(name);
        }
    }
}
