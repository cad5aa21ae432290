using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// One link as seen from one task: RelTask is the task at the other end, Duration the lag.
    /// </summary>
    public class MPPRelation
    {
        public MPPRelation(MPPFile file)
        {
            Type = RelationEnum.FinishToStart;
            Duration = new MPPDuration(file, 0, TimeUnitsEnum.Days);
        }

        public RelationEnum Type { get; set; }

        public Task RelTask { get; set; }

        public MPPDuration Duration { get; set; }

        /// <summary>
        /// The link type as written in a predecessor list: FF, FS, SF or SS.
        /// </summary>
        public string TypeString => new[] { "FF", "FS", "SF", "SS" }[(int)Type];

        public string LongTypeString => new[] { "Finish-to-Finish", "Finish-to-Start", "Start-to-Finish", "Start-to-Start" }[(int)Type];
    }

    /// <summary>
    /// The links of a task, as seen from it.
    /// </summary>
    public class MPPRelationsCollection : List<MPPRelation>
    {
    }

    public class MPPRelationList : MPPRelationsCollection
    {
        public MPPRelationList()
        {
        }

        /// <summary>
        /// The links of a predecessor list like "2,3SS+1d": task IDs, each with an optional link
        /// type (FS when none) and lag. Items that do not read so, and IDs with no task (or the
        /// project summary task), are left out.
        /// </summary>
        public MPPRelationList(MPPFile file, string text)
        {
            foreach (string item in (text ?? string.Empty).Split(','))
            {
                Match m = pattern.Match(item);
                Task task = m.Success ? file.GetTaskById(int.Parse(m.Groups[1].Value)) : null;
                if (task == null || task.ID == 0)
                {
                    continue;
                }
                var relation = new MPPRelation(file) { RelTask = task };
                int type = Array.IndexOf(new[] { "FF", "FS", "SF", "SS" }, m.Groups[2].Value.ToUpperInvariant());
                relation.Type = type < 0 ? RelationEnum.FinishToStart : (RelationEnum)type;
                if (m.Groups[3].Success)
                {
                    relation.Duration = MPPDuration.Parse(file, m.Groups[3].Value.Replace("+", ""));
                }
                Add(relation);
            }
        }

        private static readonly Regex pattern = new Regex(@"^\s*(\d+)\s*(FS|SS|FF|SF)?\s*([+-].+)?$", RegexOptions.IgnoreCase);

        public void add(MPPRelation relation)
        {
            Add(relation);
        }

        public bool remove(MPPRelation relation)
        {
            return Remove(relation);
        }

        public int RemoveIf(Predicate<MPPRelation> match)
        {
            return RemoveAll(match);
        }

        /// <summary>
        /// Whether a link has the given task at its other end.
        /// </summary>
        public bool Contains(Task task)
        {
            return Exists(r => r.RelTask == task);
        }

        /// <summary>
        /// The link with the given task at its other end; null when there is none.
        /// </summary>
        public MPPRelation RelationForTask(Task task)
        {
            return Find(r => r.RelTask == task);
        }

        /// <summary>
        /// The links as a predecessor list, as the Predecessors field shows them: "2,3SS+1 d".
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", this.Select(r => r.RelTask.ID + (r.Type == RelationEnum.FinishToStart ? string.Empty : r.TypeString) + (r.Duration.Duration == 0 ? string.Empty : (r.Duration.Duration > 0 ? "+" : string.Empty) + r.Duration)));
        }
    }
}
