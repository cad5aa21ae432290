using System;
using System.Collections.Generic;
using ValdeTra.Mpp;

namespace ValdeTra.Support.Extensions
{
    /// <summary>
    /// A link between a task of this project and an external task, a task of another project
    /// kept here as a copy (LocalTask) with that project's path. Differences tell how the copy
    /// is out of date against the task in its project; accepting them brings the copy up to date,
    /// or, when the task is gone from its project, removes the link.
    /// </summary>
    public class ExternalLink
    {
        private readonly Task linkedTask;

        private Task sourceTask;

        public ExternalLink(Task localTask, Task linkedTask, LinkType type, RelationEnum relation)
        {
            LocalTask = localTask;
            this.linkedTask = linkedTask;
            Type = type;
            Relation = relation;
        }

        public Task LocalTask { get; }

        public LinkType Type { get; }

        public RelationEnum Relation { get; }

        public string LinkingType
        {
            get
            {
                switch (Relation)
                {
                    case RelationEnum.FinishToFinish: return "FF";
                    case RelationEnum.StartToFinish: return "SF";
                    case RelationEnum.StartToStart: return "SS";
                    default: return "FS";
                }
            }
        }

        /// <summary>
        /// The external task's date the link works from: the finish of a predecessor, the start
        /// of a successor.
        /// </summary>
        public MPPDate Date => Type == LinkType.Predecessor ? LocalTask.Finish : LocalTask.Start;

        public MPPPercent Completed => LocalTask.PercentComplete;

        public List<Difference> Differences { get; } = new List<Difference>();

        public bool HasVisibleDifferences => Differences.Count > 0;

        /// <summary>
        /// Compares the copy with the task in its project; null when the project or the task
        /// cannot be found.
        /// </summary>
        public void ComputeDifferences(Task source)
        {
            sourceTask = source;
            Differences.Clear();
            Lang lang = LocalTask.ParentFile.Lang;
            if (source == null)
            {
                Differences.Add(new Difference(Text(lang, "kExternalLink_TaskDeleted")));
                return;
            }
            if (source.Name != LocalTask.Name)
            {
                Differences.Add(new Difference(Text(lang, "kExternalLink_NameChanged")));
            }
            if (source.Start.Date != LocalTask.Start.Date || source.Finish.Date != LocalTask.Finish.Date)
            {
                Differences.Add(new Difference(Text(lang, "kExternalLink_DateChanged")));
            }
            if (source.PercentComplete.Percent != LocalTask.PercentComplete.Percent)
            {
                Differences.Add(new Difference(Text(lang, "kExternalLink_CompleteChanged")));
            }
        }

        public void AcceptDifferences()
        {
            if (!HasVisibleDifferences)
            {
                return;
            }
            MPPFile file = LocalTask.ParentFile;
            if (sourceTask == null)
            {
                LocalTask.Successors.RemoveAll(r => r.RelTask == linkedTask);
                LocalTask.Predecessors.RemoveAll(r => r.RelTask == linkedTask);
                linkedTask.Predecessors.RemoveAll(r => r.RelTask == LocalTask);
                linkedTask.Successors.RemoveAll(r => r.RelTask == LocalTask);
            }
            else
            {
                LocalTask.Name = sourceTask.Name;
                LocalTask.Duration = new MPPDuration(file, sourceTask.Duration.Duration, sourceTask.Duration.Type);
                LocalTask.Start.Date = LocalTask.StartNoEarlierThan = sourceTask.Start.Date;
                LocalTask.Finish.Date = sourceTask.Finish.Date;
                LocalTask.PercentComplete.Percent = sourceTask.PercentComplete.Percent;
            }
            Differences.Clear();
            file.CalculateProject();
        }

        private static string Text(Lang lang, string key)
        {
            return lang?.ValueForKey(key) ?? key;
        }
    }
}
