/*
 * Runs the health analyzer over the sample plan and checks each issue list it builds. It then
 * formats the result as markdown-style text, once plain and once with a closing hint about
 * scanning the project. An empty project opened from a startup data file is expected to report no
 * issues.
 */
using System.Linq;
using ValdeTra.src.support.ProjectHealth;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class ProjectHealthTests
    {
        [Fact]
        public void AnalyzesAndFormatsAProjectRead()
        {
            var result = new ProjectHealthAnalyzer().Analyze(Open("Model/Data/plan.xml", "plan"));

            Assert.Equal(new[] { "Specs", "Build", "Kickoff", "Docs" }, result.LateTasks.Select(f => f.Name));
            Assert.Equal(new[] { "Specs", "Build" }, result.LateCriticalTasks.Select(f => f.Name));
            Assert.Equal("Kickoff", result.LateMilestones.Single().Name);
            Assert.Equal("Ann", result.OverallocatedResources.Single().Name);
            Assert.Equal("Build", result.LongDurationTasks.Single().Name);
            // The unassigned list reports docs without its surrounding spaces, so names are
            // trimmed in the result, while the duplicate group links the two Docs rows through
            // their IDs 5 and 6.
            Assert.Equal(new[] { "Kickoff", "docs", "Launch" }, result.UnassignedTasks.Select(f => f.Name));
            Assert.Equal(new[] { 5, 6 }, result.DuplicateTaskNameGroups.Single().Tasks.Select(f => f.ID));

            var formatter = new ProjectHealthFormatter();
            string text = formatter.Format(result);
            Assert.StartsWith("We identified several potential issues in your \"Launch plan\" project:  ", text);
            // The double spaces before tasks and late are part of the expected output and must
            // match exactly.
            Assert.Contains("- **Late tasks:** 4 tasks are late, including 2  tasks on the critical path and 1  late milestone.  ", text);
            Assert.Contains("- **Unassigned tasks:** 3 tasks do not have a resource assigned.", text);
            Assert.Contains("- **Duplicate task names:** 1  duplicate task name was identified, including \"Docs\".", text);
            Assert.DoesNotContain("Scan Project", text);
            Assert.EndsWith("**Scan Project** from the **Project** tab.", formatter.Format(result, true));
        }

        [Fact]
        public void EmptyProjectHasNoIssues()
        {
            var result = new ProjectHealthAnalyzer().Analyze(Open("starten.dat", "Project1"));

            Assert.False(result.HasIssues);
        }
    }
}
