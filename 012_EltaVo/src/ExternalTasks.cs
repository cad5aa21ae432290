using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValdeTra.Mpp;
using ValdeTra.src.support.Exceptions;
using ValdeTra.Support.Collections;
using ValdeTra.Support.Extensions;

namespace EltaVo
{
    /// <summary>
    /// Works out a project's links to tasks of other projects. An external task is kept in the
    /// project as a copy (Task.ExternalTask) with the path of its project and its unique ID
    /// there; its links to the project's own tasks are the links between the projects.
    /// </summary>
    public static class ExternalTasks
    {
        /// <summary>
        /// Sets file.ExternalLinkedTasks, comparing each external task's copy with the task in
        /// its project. Each project is read once; one that cannot be read counts as having
        /// lost its tasks. getGlobal gives the global file (for its language) and is called
        /// only when the project has external tasks.
        /// </summary>
        public static void ComputeExternalDifferences(MPPFile file, Func<MPPFile> getGlobal)
        {
            List<Task> externalTasks = file.AllTasks.Cast<Task>().Where(t => t.ExternalTask?.Bool == true).ToList();
            if (externalTasks.Count == 0)
            {
                file.ExternalLinkedTasks = null;
                return;
            }
            Lang lang = getGlobal()?.Lang ?? file.Lang;
            var projects = new Dictionary<string, MPPFile>(StringComparer.OrdinalIgnoreCase);
            var linkedTasks = new SortedList();
            foreach (Task external in externalTasks)
            {
                Task source = Open(external.ExternalProjectPath ?? string.Empty, lang, projects)?.getTaskByUniqueID(external.ExternalTaskUniqueID);
                foreach (MPPRelation relation in external.Successors)
                {
                    Add(linkedTasks, new ExternalLink(external, relation.RelTask, LinkType.Predecessor, relation.Type), relation.RelTask, source);
                }
                foreach (MPPRelation relation in external.Predecessors)
                {
                    Add(linkedTasks, new ExternalLink(external, relation.RelTask, LinkType.Successor, relation.Type), relation.RelTask, source);
                }
            }
            file.ExternalLinkedTasks = linkedTasks;
        }

        /// <summary>
        /// Points the external tasks of the project at oldPath to newPath and works the links
        /// out again.
        /// </summary>
        public static void ReComputeExternalDifferences(MPPFile file, string oldPath, string newPath, MPPFile global)
        {
            foreach (Task external in file.AllTasks.Cast<Task>().Where(t => t.ExternalTask?.Bool == true && string.Equals(t.ExternalProjectPath, oldPath, StringComparison.OrdinalIgnoreCase)))
            {
                external.ExternalProjectPath = newPath;
            }
            ComputeExternalDifferences(file, () => global);
        }

        private static void Add(SortedList linkedTasks, ExternalLink link, Task linkedTask, Task source)
        {
            if (!(linkedTasks[linkedTask.ID] is ExternalLinkedTask entry))
            {
                entry = new ExternalLinkedTask(linkedTask);
                linkedTasks[linkedTask.ID] = entry;
            }
            link.ComputeDifferences(source);
            entry.ExternalLinks.Add(link);
        }

        private static MPPFile Open(string path, Lang lang, Dictionary<string, MPPFile> projects)
        {
            if (!projects.TryGetValue(path, out MPPFile project))
            {
                try
                {
                    project = new MPPFile(path, 0, lang);
                    using (Stream stream = StreamUtils.GetReadStream(path))
                    {
                        project.Reprocess(stream);
                    }
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is MPXException || e is InvalidXmlException)
                {
                    project = null;
                }
                projects[path] = project;
            }
            return project;
        }
    }
}
