/*
 * Reads a sample plan in MS Project XML form and checks both what was parsed and what scheduling
 * derived from it: task order and outline, links, computed start and finish, summary duration,
 * critical flags, status and resources. A second test feeds Reprocess a short binary header and
 * then a truncated XML document, and expects a different exception type for each.
 */
using System;
using System.IO;
using System.Linq;
using ValdeTra.Mpp;
using ValdeTra.src.support.Exceptions;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class ProjectFileTests
    {
        [Fact]
        public void ReadsMsProjectXmlAndSchedulesIt()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");

            Assert.Equal("Launch plan", file.ProjectHeader.ProjectTab);
            // The list starts with the project's own row and keeps names as written, so a name
            // padded with spaces is a separate task from Docs.
            Assert.Equal(new[] { "Launch plan", "Design", "Specs", "Build", "Kickoff", "Docs", " docs ", "Launch" }, file.AllTasks.Cast<Task>().Select(t => t.Name));
            Task design = Task(file, "Design"), build = Task(file, "Build"), launch = Task(file, "Launch");
            Assert.True(design.IsSummary);
            Assert.Same(design, build.ParentTask);
            Assert.Equal(RelationEnum.FinishToStart, build.Predecessors.Single().Type);
            Assert.Equal(new DateTime(2026, 3, 27, 17, 0, 0), build.Finish.Date);
            Assert.Equal(new DateTime(2026, 3, 27, 17, 0, 0), launch.Start.Date);
            Assert.Equal(new DateTime(2026, 3, 2, 8, 0, 0), design.Start.Date);
            Assert.Equal(20m, design.Duration.Duration);
            Assert.Equal(new DateTime(2026, 3, 27, 17, 0, 0), file.ProjectHeader.FinishDate);
            Assert.Equal("Meet the team", Task(file, "Kickoff").Notes);
            Assert.True(Task(file, "Kickoff").Milestone.Bool);
            Assert.True(build.Critical.Bool && !Task(file, "Docs").Critical.Bool);
            Assert.Equal(MPPStatusTypeEnum.Late, build.Status.StatusType);
            Assert.Equal(MPPStatusTypeEnum.Complete, Task(file, " docs ").Status.StatusType);
            Assert.Equal(MPPStatusTypeEnum.Future, launch.Status.StatusType);
            Assert.Equal(new[] { "Ann", "Bob" }, file.GetAllResources().Cast<Resource>().Select(r => r.Name));
        }

        [Fact]
        public void BinaryMppAndBrokenXmlAreFormatErrors()
        {
            var mpp = new MPPFile("old", 0, English());
            var e = Assert.Throws<MPXException>(() => mpp.Reprocess(new MemoryStream(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 })));
            // The message is compared as raw text, so changing the key or how it is looked up
            // breaks this assertion.
            Assert.Equal("kException_InvalidFile", e.Message);
            // Unclosed elements fail with InvalidXmlException, which is a different type from the
            // binary case above.
            Assert.Throws<InvalidXmlException>(() => mpp.Reprocess(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("<Project><Tasks>"))));
        }
    }
}
