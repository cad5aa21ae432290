/*
 * Runs GraphQL queries and mutations through MppGraph against a small model project and checks the
 * data against the plan it holds. A fresh project is loaded for each test, and every graph built
 * by Graph wraps that same project, so a mutation's changes show both in later queries and in
 * direct reads of the project's tasks. Results are walked with dotted paths, and dates come back
 * as strings that are parsed in the invariant culture. The plan has a summary task, then Design
 * (unique id 1), Build, Test and Review (unique id 4), and two resources, Alice and Bob.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GalraLix.Tests.Model;
using HotChocolate.Language;
using ValdeTra.Mpp;
using ValdeTra.src.support.ProjectGoals;
using Velvario.GalraLix;
using Velvario.Graph.Mpp;
using Velvario.Graph.Mpp.Models;
using Xunit;

namespace GalraLix.Tests.Graph
{
    public class MppGraphTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test opens the model again and
        /// its edits stay out of the other tests.
        /// </summary>
        readonly MPPFile project = ModelFiles.Open("Graph/Data/graph.xml", "graph.mpp");

        /// <summary>
        /// Each graph built here wraps the same project, so a mutation run through one graph is
        /// seen by the next graph and by direct reads of project.
        /// </summary>
        MppGraph Graph() => new MppGraph(new ErixMppFileProvider(project));

        /// <summary>Runs a query (or, with mutation, a mutation) and returns its data; it must have no errors.</summary>
        Dictionary<string, object> Run(string query, bool mutation = false, Dictionary<string, object> variables = null)
        {
            // Any errors are joined into the assertion message, so a failing query shows its
            // reasons. The data is copied into a plain dictionary so it can be indexed by field
            // name.
            ExecuteQueryResult result = mutation ? Graph().ExecuteMutation(query, variables) : Graph().ExecuteQuery(query, variables);
            Assert.False(result.HasErrors, string.Join("\n", result.Errors ?? new string[0]));
            return result.Data.ToDictionary(d => d.Key, d => d.Value);
        }

        /// <summary>The value at a dotted path of keys and list indexes, e.g. "tasks.items.0.name".</summary>
        static object At(object data, string path) =>
            path.Split('.').Aggregate(data, (node, key) => int.TryParse(key, out int i) ? ((IList)node)[i] : ((IDictionary<string, object>)node)[key]);

        /// <summary>
        /// A string that carries an offset is shifted to UTC before it is compared.
        /// </summary>
        static DateTime Date(object value) => DateTime.Parse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);

        /// <summary>
        /// Looks a task up by name in the same project the graph edits, so direct checks see the
        /// results of mutations.
        /// </summary>
        Task Task(string name) => ModelFiles.Task(project, name);

        /// <summary>
        /// Design's goal is a cost criterion and Review's is a deadline at 17:00 on 4 March. The
        /// filter on costCriterion and the late flag below depend on these two goals.
        /// </summary>
        void AddGoals()
        {
            project.ProjectGoalsList.ProjectGoalsList.Add(new ProjectGoalModel { GoalName = "Cheap design", TaskUniqueId = 1, TaskName = "Design", Criteria = ProjectGoalCriteriaType.Cost, CostCriteriaValue = 1000 });
            project.ProjectGoalsList.ProjectGoalsList.Add(new ProjectGoalModel { GoalName = "Review on time", TaskUniqueId = 4, TaskName = "Review", Criteria = ProjectGoalCriteriaType.Deadline, DeadlineCriteriaValue = new DateTime(2024, 3, 4, 17, 0, 0) });
        }

        [Fact]
        public void VersionAndProjectQueryGiveDatesWorkCostStatusTasksResourcesCalendarsAndGoals()
        {
            AddGoals();
            var data = Run(@"{ version project { projectName start finish totalWork cost costString isOnBudget tasksCount status
                tasks { name startDate finishDate workFinishedDate work isLateTask predecessors { id } resourceAssignments { resource { name } } }
                resourcesCount resources { name email standardRate isOverallocated } calendars { name } goals { goalName late completed } } }");
            var p = data["project"];
            Assert.Equal("1.0.0", data["version"]);

            Assert.Equal("Graph test", At(p, "projectName"));
            Assert.Equal(new DateTime(2024, 3, 4, 8, 0, 0), Date(At(p, "start")));
            Assert.Equal(new DateTime(2024, 3, 11, 17, 0, 0), Date(At(p, "finish")));
            Assert.Equal(TimeSpan.FromHours(64), System.Xml.XmlConvert.ToTimeSpan((string)At(p, "totalWork")));
            // The expected cost is a fixed 100 plus hours times rate for each assignment, 2980 in
            // all. Its hours, 16 + 16 + 24 + 8, make up the 64 hours of total work checked above.
            Assert.Equal(100m + 16 * 50 + 16 * 50 + 24 * 40 + 8 * 40, At(p, "cost"));
            Assert.Equal(4, At(p, "tasksCount"));
            Assert.Equal("Late", At(p, "status"));
            // The tasks list leaves out the summary task, so tasks.1 is Build. Its predecessor is
            // Design (id 1), which runs two days from Monday 4 March, so Build starts on Wednesday
            // 6 March.
            Assert.Equal(new DateTime(2024, 3, 6, 8, 0, 0), Date(At(p, "tasks.1.startDate")));
            Assert.Equal(DateTime.MinValue, Date(At(p, "tasks.0.workFinishedDate")));
            Assert.Equal(1, At(p, "tasks.1.predecessors.0.id"));
            Assert.Empty((IList)At(p, "tasks.0.predecessors"));
            Assert.Equal("Alice", At(p, "tasks.3.resourceAssignments.0.resource.name"));
            Assert.Equal(2, At(p, "resourcesCount"));
            Assert.Equal("alice@example.com", At(p, "resources.0.email"));
            Assert.Equal(true, At(p, "resources.0.isOverallocated"));
            Assert.Equal("Standard", At(p, "calendars.0.name"));
            // Goals keep the order AddGoals gave them, so index 1 is Review's deadline goal.
            Assert.Equal(true, At(p, "goals.1.late"));
        }

        [Fact]
        public void TasksResourcesAndGoalsArePagedAndFiltered()
        {
            AddGoals();
            // These string filters ignore case. "E" matches Design, Test and Review (3); skipping
            // one and taking two leaves Test and Review, and since 1 + 2 reaches the total there
            // is no next page, only a previous one. "ALI" matches only Alice, and the
            // cost-criterion filter drops Cheap design.
            var data = Run(@"{ tasks(skip: 1, take: 2, where: { name: { contains: ""E"" } }) { items { name } pageInfo { hasNextPage hasPreviousPage } totalCount }
                resources(where: { name: { contains: ""ALI"" } }) { items { name } totalCount }
                goals(take: 1, where: { costCriterion: { eq: false } }) { items { goalName } totalCount } }");

            Assert.Equal(new object[] { "Test", "Review" }, ((IList)At(data, "tasks.items")).Cast<object>().Select(t => At(t, "name")));
            Assert.Equal(3, At(data, "tasks.totalCount"));
            Assert.Equal(false, At(data, "tasks.pageInfo.hasNextPage"));
            Assert.Equal(true, At(data, "tasks.pageInfo.hasPreviousPage"));
            Assert.Equal("Alice", At(data, "resources.items.0.name"));
            Assert.Equal(1, At(data, "resources.totalCount"));
            Assert.Equal("Review on time", At(data, "goals.items.0.goalName"));

            // Bob has no email address.
            data = Run(@"{ resources(where: { email: { contains: ""EXAMPLE"" } }) { items { name } } }");
            Assert.Equal(new object[] { "Alice" }, ((IList)At(data, "resources.items")).Cast<object>().Select(r => At(r, "name")));
        }

        [Fact]
        public void WorkHoursOfAResourceInAnInterval()
        {
            // Begin is passed as a DateTime variable and end as a literal. On Monday 4 March Alice
            // works on both Design and Review, 8 hours each, for 16.
            var data = Run(@"query($b: DateTime!) { totalWorkHoursInAGivenInterval(resourceName: ""Alice"", begin: $b, end: ""2024-03-04T23:59:00"") }",
                variables: new Dictionary<string, object> { ["b"] = new DateTime(2024, 3, 4) });
            Assert.Equal(16, data["totalWorkHoursInAGivenInterval"]);
        }

        [Fact]
        public void CostOfTasksInAnInterval()
        {
            var data = Run(@"{ totalCostForTaskInAInterval(begin: ""2024-03-04"", end: ""2024-03-06T23:59:00"") }");
            // The expected text is built as currency in the current culture, as the field returns
            // it: 32 hours at 50 plus 8 at 40 gives 1920.
            Assert.Equal((32m * 50 + 8 * 40).ToString("C", CultureInfo.CurrentCulture), data["totalCostForTaskInAInterval"]);
        }

        [Fact]
        public void CostFieldsForTasksScheduledInAnInterval()
        {
            var data = Run(@"{ projectCostFieldForTasksScheduledInAInterval(begin: ""2024-03-04"", end: ""2024-03-05"") { costString actualCost } }");
            // Only the first entry is checked. Its money strings are parsed in the current
            // culture, giving 1700 for the cost and 450 for the actual cost.
            Assert.Equal(900m + 800, decimal.Parse((string)At(data, "projectCostFieldForTasksScheduledInAInterval.0.costString"), CultureInfo.CurrentCulture));
            Assert.Equal(450m, decimal.Parse((string)At(data, "projectCostFieldForTasksScheduledInAInterval.0.actualCost"), CultureInfo.CurrentCulture));
        }

        [Fact]
        public void TasksAResourceWorksOn()
        {
            // The name is given padded and in lower case, yet it still finds Bob, whose March
            // tasks are Build and Test.
            var data = Run(@"{ tasksResourceIsWorkingOn(resourceName: "" bob "", begin: ""2024-03-01"", end: ""2024-03-31"") { items { name } totalCount } }");
            Assert.Equal(new object[] { "Build", "Test" }, ((IList)At(data, "tasksResourceIsWorkingOn.items")).Cast<object>().Select(t => At(t, "name")));
        }

        [Fact]
        public void ResourceOverallocationInHoursAndInDays()
        {
            // Hours are asked for with a lower-case name and days with the stored one. Two days
            // each carry 8 hours beyond the day's capacity, 16 in all.
            var data = Run(@"{ resourceOverallocationHours(resourceName: ""alice"") resourceOverallocationDays(resourceName: ""Alice"") { count workingDaysList } }");
            Assert.Equal(16m, data["resourceOverallocationHours"]);
            Assert.Equal(2, At(data, "resourceOverallocationDays.0.count"));
            Assert.StartsWith("**Over-allocation:** 8 hours", (string)At(data, "resourceOverallocationDays.0.workingDaysList"));

            // At half time each, Design and Review together fill Alice's days.
            foreach (ResourceAssignment assignment in project.GetAllAssignments().Cast<ResourceAssignment>().Where(a => a.Resource.Name == "Alice"))
                assignment.Units.Percent = 50;
            // With both of Alice's assignments halved, each day holds 4 + 4 hours, so no hours are
            // over and no day is listed.
            data = Run(@"{ resourceOverallocationHours(resourceName: ""alice"") resourceOverallocationDays(resourceName: ""Alice"") { count } }");
            Assert.Equal(0m, data["resourceOverallocationHours"]);
            Assert.Empty((IList)data["resourceOverallocationDays"]);
        }

        [Fact]
        public void AddTaskAtTheEndOfThePlan()
        {
            // Index 0 of AllTasks is the summary task, so the new fifth task sits at index 5 and
            // has id 5.
            var task = Run(@"mutation { addTaskAtTheEndOfThePlan(input: { name: ""Deploy"" }) { id name } }", true)["addTaskAtTheEndOfThePlan"];
            Assert.Equal(5, At(task, "id"));
            Assert.Equal("Deploy", ((Task)project.AllTasks[5]).Name);
        }

        [Fact]
        public void AddTaskAfterATask()
        {
            // Unique id 1 is Design, so Polish lands between Design and Build in AllTasks, which
            // begins with the summary task.
            Run(@"mutation { addTaskAfterTask(input: { afterTaskUniqueId: 1, name: ""Polish"" }) { id } }", true);
            Assert.Equal(new[] { "Graph test", "Design", "Polish", "Build", "Test", "Review" }, project.AllTasks.Cast<Task>().Select(t => t.Name));
        }

        [Fact]
        public void UpdateATask()
        {
            // P2D is two working days. Starting on Wednesday 13 March at 08:00, the task runs two
            // 8-hour days to Thursday at 17:00. Progress returns the 25 percent as a double.
            var task = Run(@"mutation { updateTask(updateMutationModel: { taskUniqueId: 3, name: ""QA"", outlineLevel: 1, start: ""2024-03-13T08:00:00"", duration: ""P2D"", percentComplete: 25 }) { name durationString startDate progress } }", true)["updateTask"];
            Assert.Equal("QA", At(task, "name"));
            Assert.Equal("2 d", At(task, "durationString"));
            Assert.Equal(25.0, At(task, "progress"));
            Assert.Equal(new DateTime(2024, 3, 13, 8, 0, 0), Task("QA").Start.Date);
            Assert.Equal(new DateTime(2024, 3, 14, 17, 0, 0), Task("QA").Finish.Date);
        }

        [Fact]
        public void MoveATaskBeforeAndAfterAnother()
        {
            // Ids are unique ids and stay with a task when it moves, so 4 is Review both times. It
            // is first placed before Design (1) and then after Build (2).
            Run(@"mutation { moveTask(model: { taskUniqueId: 4, beforeTaskUniqueId: 1 }) { id } }", true);
            Assert.Equal(new[] { "Review", "Design", "Build", "Test" }, project.AllTasks.Cast<Task>().Skip(1).Select(t => t.Name));
            Run(@"mutation { moveTask(model: { taskUniqueId: 4, afterTaskUniqueId: 2 }) { id } }", true);
            Assert.Equal(new[] { "Design", "Build", "Review", "Test" }, project.AllTasks.Cast<Task>().Skip(1).Select(t => t.Name));
        }

        [Fact]
        public void SetPredecessors()
        {
            // Review now follows Build (id 2). Build ends on Friday 8 March, so Review starts on
            // the next working day, Monday 11 March.
            Run(@"mutation { setTaskPredecessors(input: { taskUniqueId: 4, predecessorUniqueIds: [2] }) { predecessors { id } } }", true);
            Assert.Equal("Build", Task("Review").Predecessors.Single().RelTask.Name);
            Assert.Equal(new DateTime(2024, 3, 11, 8, 0, 0), Task("Review").Start.Date);
        }

        [Fact]
        public void AssignResources()
        {
            // The assignments keep the order in which the names were given.
            Run(@"mutation { assignTaskResources(input: { taskUniqueId: 3, resourceNames: [""Alice"", ""Bob""] }) { resourceAssignments { resource { name } } } }", true);
            Assert.Equal(new[] { "Alice", "Bob" }, Task("Test").ResourceAssignments.Cast<ResourceAssignment>().Select(a => a.Resource.Name));
        }

        [Fact]
        public void MoveTheProjectStart()
        {
            // Review starts at the project start, so moving that start to Monday 11 March moves
            // Review with it.
            Run(@"mutation { moveProjectStartDate(newStartDate: ""2024-03-11T08:00:00"") }", true);
            Assert.Equal(new DateTime(2024, 3, 11, 8, 0, 0), Task("Review").Start.Date);
        }

        [Fact]
        public void SetTheProjectName()
        {
            // The mutation returns the new name and writes it to the header's ProjectTab.
            Assert.Equal("Renamed", Run(@"mutation { setProjectName(projectName: ""Renamed"") }", true)["setProjectName"]);
            Assert.Equal("Renamed", project.ProjectHeader.ProjectTab);
        }

        [Fact]
        public void QueryAndMutationSchemasAsText()
        {
            string query = Graph().GetQuerySchemaAsString(true);
            Assert.Contains("tasks(where: TaskModelFilterInput, skip: Int, take: Int): TasksCollectionSegment", query);
            Assert.Contains("input StringOperationFilterInput {", query);
            // Passing false together with SyntaxKind.InputObjectTypeDefinition leaves every input
            // definition out of the text.
            Assert.DoesNotContain("input ", Graph().GetQuerySchemaAsString(false, SyntaxKind.InputObjectTypeDefinition));
            Assert.Contains("type Mutation { addTaskAtTheEndOfThePlan(input: MutationTaskBaseInput): TaskModel", Graph().GetMutationSchemaAsString());
        }

        [Fact]
        public void ErrorsAreReportedInTheResult()
        {
            // The query is cut off, so parsing fails. There is no data, and the one error is
            // serialized text that carries a SYNTAX_ERROR code.
            ExecuteQueryResult syntax = Graph().ExecuteQuery("{ version ");
            Assert.Null(syntax.Data);
            Assert.Contains("\"Code\":\"SYNTAX_ERROR\"", syntax.Errors.Single());

            // An unknown field is reported in the result, not thrown, and the message names the
            // field.
            Assert.Contains("nope", Graph().ExecuteQuery("{ nope }").Errors.Single());

            // A mutation that names a missing task reports the error in the result and leaves the
            // task order as it was.
            ExecuteQueryResult missing = Graph().ExecuteMutation(@"mutation { moveTask(model: { taskUniqueId: 99, afterTaskUniqueId: 1 }) { id } }");
            Assert.Contains("\"Message\":\"Task 99 not found.\"", missing.Errors.Single());
            Assert.Equal(new[] { "Design", "Build", "Test", "Review" }, project.AllTasks.Cast<Task>().Skip(1).Select(t => t.Name));
        }
    }
}
