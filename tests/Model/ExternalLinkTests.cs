/*
 * Links a local task to an external predecessor that points at a task in a temporary project file.
 * Checks how the changes are detected, listed under the linked local task, and accepted.
 */
using System;
using System.IO;
using System.Linq;
using EltaVo;
using ValdeTra.Mpp;
using ValdeTra.Support.Extensions;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class ExternalLinkTests
    {
        [Fact]
        public void ChangedExternalTaskIsListedAndAccepted()
        {
            // The temporary file holds one task with UniqueID 5, a later start, sixteen hours of
            // duration and 40% complete. The start and the progress are the two values reported as
            // changed.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path, "<Project xmlns=\"http://schemas.microsoft.com/project\"><StartDate>2026-03-02T08:00:00</StartDate><Tasks>"
                + "<Task><UID>5</UID><ID>1</ID><Name>Supplier work</Name><OutlineLevel>1</OutlineLevel><Start>2026-03-09T08:00:00</Start>"
                + "<Duration>PT16H0M0S</Duration><DurationFormat>7</DurationFormat><PercentComplete>40</PercentComplete></Task></Tasks></Project>");
            try
            {
                MPPFile file = Open("Model/Data/plan.xml", "plan");
                Task docs = Task(file, "Docs");
                Task external = file.ActiveViewData.InsertTask(Task(file, "Launch"));
                external.Name = "Supplier work";
                external.ExternalTask = new MPPBool(file, true);
                external.ExternalProjectPath = path;
                external.ExternalTaskUniqueID = 5;
                // Docs becomes the local task linked to the external one, so its differences are
                // filed under Docs' ID.
                file.AddLink(external, docs, RelationEnum.FinishToStart, new MPPDuration(file, 0, TimeUnitsEnum.Days));

                ExternalTasks.ComputeExternalDifferences(file, () => null);
                var linked = (ExternalLinkedTask)file.ExternalLinkedTasks[docs.ID];
                Assert.True(linked.HasPredecessors());
                Assert.False(linked.HasSuccessors());
                ExternalLink link = linked.ExternalLinks.Single();
                Assert.Equal("FS", link.LinkingType);
                Assert.Equal(new[] { "Date changed", "% Complete changed" }, link.Differences.Select(d => d.TextToDisplay));

                // Accepting copies the new start and progress into the external task and
                // reschedules Docs behind it.
                file.AcceptAllDifferences();
                Assert.False(file.HasVisibleDifferences());
                Assert.Equal(new DateTime(2026, 3, 9, 8, 0, 0), external.Start.Date);
                Assert.Equal(40, external.PercentComplete.Percent);
                Assert.True(docs.Start.Date >= external.Finish.Date);

                // Pointing the path at a file that does not exist makes the task count as deleted.
                // Accepting that removes the link on both sides.
                ExternalTasks.ReComputeExternalDifferences(file, path, path + ".moved", null);
                link = ((ExternalLinkedTask)file.ExternalLinkedTasks[docs.ID]).ExternalLinks.Single();
                Assert.Equal("Task deleted", link.Differences.Single().TextToDisplay);
                link.AcceptDifferences();
                Assert.DoesNotContain(docs.Predecessors, r => r.RelTask == external);
                Assert.Empty(external.Successors);
            }
            finally
            {
                // Runs even when an assertion fails, so the temporary file is not left behind.
                File.Delete(path);
            }
        }
    }
}
