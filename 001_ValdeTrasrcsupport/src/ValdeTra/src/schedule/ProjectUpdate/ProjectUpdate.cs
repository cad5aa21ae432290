using System;
using System.Globalization;
using System.Linq;
using ValdeTra.Mpp;
using ValdeTra.src.schedule.ProjectUpdate.Models;
using ValdeTra.support.Validators;

namespace ValdeTra.src.schedule.ProjectUpdate
{
    public static class ProjectUpdate
    {
        /// <summary>
        /// Records progress on the tasks, in this order: the % complete; the actual and remaining
        /// durations (the duration becomes actual plus remaining, an actual duration beyond the
        /// duration lengthens it, and the % complete follows); the actual start, which moves the
        /// task; the actual finish, which completes it there (one before the start is not taken);
        /// the notes. Summary tasks take only notes. The project is rescheduled; tells whether
        /// any value was given.
        /// </summary>
        public static bool UpdateTasks(MPPFile file, Task[] tasks, UpdateTasksModel model)
        {
            string percent = string.IsNullOrWhiteSpace(model.PercentComplete) ? string.Empty : new CompleteValidator(file.Lang).GetValidatedUserInput(model.PercentComplete);
            MPPDuration actual = string.IsNullOrWhiteSpace(model.ActualDuration) ? null : ParseDuration(file, model.ActualDuration);
            MPPDuration remaining = string.IsNullOrWhiteSpace(model.RemainingDuration) ? null : ParseDuration(file, model.RemainingDuration);
            DateTime actualStart = new MPPDate(file, model.ActualStart, true).Date;
            DateTime actualFinish = new MPPDate(file, model.ActualFinish, true).Date;
            if (percent.Length == 0 && actual == null && remaining == null && actualStart == DateTime.MinValue && actualFinish == DateTime.MinValue && model.Notes == null)
            {
                return false;
            }
            foreach (Task task in tasks.Where(t => !t.IsNull))
            {
                if (model.Notes != null)
                {
                    task.Notes = model.Notes;
                }
                if (task.IsSummary)
                {
                    continue;
                }
                if (percent.Length > 0)
                {
                    task.PercentComplete.Percent = decimal.Parse(percent, CultureInfo.InvariantCulture);
                }
                if (actual != null || remaining != null)
                {
                    decimal done = actual?.Minutes ?? task.Duration.Minutes * task.PercentComplete.Percent / 100;
                    decimal total = remaining != null ? done + remaining.Minutes : Math.Max(done, task.Duration.Minutes);
                    task.Duration = new MPPDuration(file, Math.Round(total / MPPDuration.MinutesPer(file, task.Duration.Type), 2), task.Duration.Type);
                    task.PercentComplete.Percent = total == 0 ? 100 : Math.Round(done * 100 / total);
                }
                if (actualStart != DateTime.MinValue)
                {
                    task.Start.Date = task.StartNoEarlierThan = actualStart;
                    task.ActualStart = new MPPDate(file, actualStart);
                }
                if (actualFinish != DateTime.MinValue && actualFinish >= task.Start.Date)
                {
                    task.Duration = new MPPDuration(file, Math.Round(file.Calendar.WorkBetween(task.Start.Date, actualFinish) / MPPDuration.MinutesPer(file, task.Duration.Type), 2), task.Duration.Type);
                    task.Finish.Date = actualFinish;
                    task.PercentComplete.Percent = 100;
                }
            }
            file.CalculateProject();
            return true;
        }

        /// <summary>
        /// A duration typed with a unit name ("2 days", "1 ewk"), in that unit; days without one.
        /// </summary>
        private static MPPDuration ParseDuration(MPPFile file, string text)
        {
            var validator = new DurationValidator(file);
            Duration typed = validator.GetValidatedUserInput(text);
            TimeUnitsEnum unit = Enum.GetValues(typeof(TimeUnitsEnum)).Cast<TimeUnitsEnum>()
                .Where(t => t < TimeUnitsEnum.Years)
                .FirstOrDefault(t => validator.GetValidatedUserInput("1 " + MPPDuration.Abbreviation(t)).TimeUnit == typed.TimeUnit);
            return new MPPDuration(file, (decimal)typed.Time, unit == 0 ? TimeUnitsEnum.Days : unit);
        }
    }
}
