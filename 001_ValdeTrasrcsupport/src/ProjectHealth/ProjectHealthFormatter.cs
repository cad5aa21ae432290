using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ValdeTra.src.support.ProjectHealth
{
    /// <summary>
    /// Formats project health results into the copy-ready Markdown summary.
    /// </summary>
    /// <remarks>
    /// This class owns MVS-inspired wording and Markdown layout for health issues.
    /// </remarks>
    public sealed class ProjectHealthFormatter
    {
        /// <summary>
        /// Message used when more than one issue category is reported.
        /// </summary>
        private const string ClosingMessage = "Review these issues and ask Erix AI if you need help understanding or resolving them.";

        /// <summary>
        /// Message used when only one issue total is reported.
        /// </summary>
        private const string SingleClosingMessage = "Review this issue and ask Erix AI if you need help understanding or resolving it.";

        /// <summary>
        /// User-visible instruction for scanning the project again later.
        /// </summary>
        private const string RescanMessage = "You can scan your project again at any time by selecting **Scan Project** from the **Project** tab.";

        /// <summary>
        /// Formats report project health check results as Markdown without rescan guidance.
        /// </summary>
        /// <param name="result">Project health check result.</param>
        /// <returns>Copy ready Markdown.</returns>
        public string Format(ProjectHealthCheckResult result) => Format(result, false);

        /// <summary>
        /// Formats project health check results as Markdown.
        /// </summary>
        /// <param name="result">Project health check result.</param>
        /// <param name="appendRescanMessage">True when the report should remind persons they can scan again later.</param>
        /// <returns>Copy ready Markdown.</returns>
        /// <remarks>
        /// This method formats scan results into copy-ready Markdown.
        /// We keep wording and markdown layout here because detection and message
        /// formatting have different responsibilities.
        /// </remarks>
        public string Format(ProjectHealthCheckResult result, bool appendRescanMessage)
        {
            StringBuilder message = new StringBuilder();
            
            // The category count and TotalIssueCount together choose the singular wording. One
            // category with three late tasks still reads as "several potential issues".
            int issueCategoryCount = GetIssueCategoryCount(result);

            // The singular form needs exactly one category and exactly one issue. This has to
            // match the closing-message test below.
            string firstSentence = issueCategoryCount == 1 && result.TotalIssueCount == 1
                ? "We identified a potential issue in your \""
                : "We identified several potential issues in your \"";
            message.Append(firstSentence);
            // A missing project name gives empty quotes rather than the word "null".
            message.Append(result.ProjectName ?? string.Empty);
            // The two trailing spaces make a Markdown hard line break before the first bullet.
            message.Append("\" project:  ");

            // The order of these calls sets the order of the bullets. Each helper writes nothing
            // when its list is empty.
            AppendLateTasks(message, result);
            AppendOverallocatedResources(message, result);
            AppendUnassignedTasks(message, result);
            AppendLongDurationTasks(message, result);
            AppendDuplicateTaskNames(message, result);

            // The two line breaks leave a blank line, so the closing sentence starts a new
            // Markdown paragraph after the bullet list.
            message.AppendLine();
            message.AppendLine();

            message.Append(
                issueCategoryCount == 1 && result.TotalIssueCount == 1
                    ? SingleClosingMessage
                    : ClosingMessage
            );

            // The rescan reminder is placed after the closing sentence and separated from it by a
            // blank line.
            if (appendRescanMessage)
            {
                message.AppendLine();
                message.AppendLine();
                message.Append(RescanMessage);
            }

            return message.ToString();
        }

        /// <summary>
        /// Counts how many user-visible issue categories are reported.
        /// </summary>
        /// <param name="result">Project health check result.</param>
        /// <returns>Count of issue categories that will be described.</returns>
        /// <remarks>
        /// This method counts issue categories that will be described in the
        /// report. We count categories instead of individual tasks so the opening
        /// sentence can stay conversational and concise when the result has many
        /// affected tasks but only one problem type.
        /// </remarks>
        private static int GetIssueCategoryCount(ProjectHealthCheckResult result)
        {
            int issueCategoryCount = 0;
            // A category counts only when its list is non-empty, so this total matches the bullets
            // actually written.
            if (result.LateTasks.Count > 0)
            {
                issueCategoryCount++;
            }

            if (result.OverallocatedResources.Count > 0)
            {
                issueCategoryCount++;
            }

            if (result.UnassignedTasks.Count > 0)
            {
                issueCategoryCount++;
            }

            if (result.LongDurationTasks.Count > 0)
            {
                issueCategoryCount++;
            }

            if (result.DuplicateTaskNameGroups.Count > 0)
            {
                issueCategoryCount++;
            }

            return issueCategoryCount;
        }

        /// <summary>
        /// Appends the late-tasks problem entry when late tasks were detected.
        /// </summary>
        /// <param name="message">In-progress message builder.</param>
        /// <param name="result">Current project health check result.</param>
        /// <remarks>
        /// This method adds the late-task problem entry. We keep this as a focused
        /// helper so the main formatter can read as a sequence of MVS-inspired
        /// sentence parts.
        /// </remarks>
        private static void AppendLateTasks(StringBuilder message, ProjectHealthCheckResult result)
        {
            try
            {
            
                if (result.LateTasks.Count == 0)
                {
                    return;
                }

                // For example, a count of 3 gives "3 tasks are late".
                string details = $"{result.LateTasks.Count}" + Pluralize(result.LateTasks.Count, " task", " tasks")
                                    + Pluralize(result.LateTasks.Count, " is", " are") + " late";
                List<string> specialCases = new List<string>();
                if (result.LateCriticalTasks.Count > 0)
                {
                    // A leading space comes both from the template and from the pluralized word,
                    // so the text reads "2  tasks on the critical path" with two spaces.
                    specialCases.Add($"{result.LateCriticalTasks.Count} {Pluralize(result.LateCriticalTasks.Count, " task", " tasks")} on the critical path");
                }

                if (result.LateMilestones.Count > 0)
                {
                    specialCases.Add($"{result.LateMilestones.Count} {Pluralize(result.LateMilestones.Count, " late milestone", " late milestones")}");
                }

                if (specialCases.Count > 0)
                {
                    // For example, "3 tasks are late, including 1 task on the critical path and 2
                    // late milestones".
                    details += ", including " + JoinWithAnd(specialCases);
                }

                AppendProblem(message, "Late tasks", details + ".");
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Appends the overallocated-resources problem entry when resources were detected.
        /// </summary>
        /// <param name="message">In-progress message builder.</param>
        /// <param name="result">Current project health check result.</param>
        /// <remarks>
        /// This method adds the overallocated-resource problem entry. We keep
        /// this as a focused helper so the main formatter can read as a sequence
        /// of MVS-inspired sentence parts.
        /// </remarks>
        private static void AppendOverallocatedResources(StringBuilder message, ProjectHealthCheckResult result)
        {
            try
            {
                if (result.OverallocatedResources.Count == 0)
                {
                    return;
                }

                // Blank names are dropped here, but the verb below still uses the full count. Two
                // resources, one of them unnamed, give "Ann  are overallocated."
                var resourceNames = result.OverallocatedResources
                    .Select(resource => resource.Name)
                    .Where(name => !string.IsNullOrWhiteSpace(name));
                AppendProblem(
                    message,
                    "Overallocated resources",
                    JoinWithAnd(resourceNames)
                        + " " + Pluralize(result.OverallocatedResources.Count, " is", " are") + " overallocated."
                );
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Appends the unassigned-task problem entry when unassigned tasks were detected.
        /// </summary>
        /// <param name="message">In-progress message builder.</param>
        /// <param name="result">Current project health check result.</param>
        /// <remarks>
        /// This method adds the unassigned-task problem entry. We keep this as a
        /// focused helper so the main formatter can read as a sequence of
        /// MVS-inspired sentence parts.
        /// </remarks>
        private static void AppendUnassignedTasks(StringBuilder message, ProjectHealthCheckResult result)
        {
            try
            {
            
                if (result.UnassignedTasks.Count == 0)
                {
                    return;
                }

                AppendProblem(
                    message,
                    "Unassigned tasks",
                    $"{result.UnassignedTasks.Count}" + Pluralize(result.UnassignedTasks.Count, " task does", " tasks do")
                    + " not have a resource assigned."
                );
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Appends the long-duration-task problem entry when qualifying tasks were detected.
        /// </summary>
        /// <param name="message">In-progress message builder.</param>
        /// <param name="result">Current project health check result.</param>
        /// <remarks>
        /// This method adds the long-duration-task problem entry. We keep this as a
        /// focused helper so the main formatter can read as a sequence of
        /// MVS-inspired sentence parts.
        /// </remarks>
        private static void AppendLongDurationTasks(StringBuilder message, ProjectHealthCheckResult result)
        {
            try
            {
            
                if (result.LongDurationTasks.Count == 0)
                {
                    return;
                }

                AppendProblem(
                    message,
                    "Long-duration tasks",
                    $"{result.LongDurationTasks.Count}" + Pluralize(result.LongDurationTasks.Count, " task has", " tasks have")
                    + " a duration of longer than two weeks."
                );
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Appends the duplicate-task-name problem entry when duplicate names were detected.
        /// </summary>
        /// <param name="message">In-progress message builder.</param>
        /// <param name="result">Current project health check result.</param>
        /// <remarks>
        /// This method adds the duplicate-task-name problem entry. We keep this as
        /// a focused helper so the main formatter can read as a sequence of
        /// MVS-inspired sentence parts.
        /// </remarks>
        private static void AppendDuplicateTaskNames(StringBuilder message, ProjectHealthCheckResult result)
        {
            try
            {
            
                if (result.DuplicateTaskNameGroups.Count == 0)
                {
                    return;
                }

                // At most four names are quoted, while the count below covers every group. Six
                // groups give "6 duplicate task names were identified, including" followed by four
                // names.
                List<string> duplicateNames = result.DuplicateTaskNameGroups
                    .Select(group => group.DisplayName)
                    .Where(name => !string.IsNullOrWhiteSpace(name))
                    .Take(4)
                    .ToList();
                string details = $"{result.DuplicateTaskNameGroups.Count} " + Pluralize(result.DuplicateTaskNameGroups.Count, 
                    " duplicate task name was", " duplicate task names were") + " identified";
                // If every display name is blank, the "including" clause is left out.
                if (duplicateNames.Count > 0)
                {
                    details += ", including "
                        + JoinWithAnd(duplicateNames.Select(name => "\"" + name + "\""));
                }

                AppendProblem(message, "Duplicate task names", details + ".");
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Appends a Markdown problem bullet and its containing paragraph.
        /// </summary>
        /// <param name="message">In-progress message builder.</param>
        /// <param name="heading">Bold bullet heading.</param>
        /// <param name="details">Bullet details.</param>
        /// <remarks>
        /// This method centralizes Markdown paragraph formatting.
        /// We keep this as a focused helper so the main formatter can read as a
        /// sequence of MVS-inspired sentence parts.
        /// </remarks>
        private static void AppendProblem(StringBuilder message, string heading, string details)
        {
            // Each bullet starts on a new line, and the two trailing spaces make a Markdown hard
            // break.
            message.AppendLine();
            message.Append("- **");
            message.Append(heading);
            message.Append(":** ");
            message.Append(details);
            message.Append("  ");
        }

        /// <summary>
        /// Joins display strings with natural English "and" phrasing.
        /// </summary>
        /// <param name="values">Display strings.</param>
        /// <returns>Naturally joined display text.</returns>
        /// <remarks>
        /// This method creates clipboard-ready grammar.
        /// </remarks>
        private static string JoinWithAnd(IEnumerable<string> values)
        {
            try
            {
            
                // Blank values are removed before counting, so the separators fit only the values
                // that remain.
                List<string> valueList = values.Where(value => !string.IsNullOrWhiteSpace(value)).ToList();
                // Handle edge cases where value lenght is equal to or less than 2.
                if (valueList.Count == 1)
                {
                    return valueList[0];
                }
                if (valueList.Count == 2)
                {
                    return valueList[0] + " and " + valueList[1];
                }

                // For example, "A", "B" and "C" become "A, B, and C", with a comma before "and".
                return string.Join(", ", valueList.Take(valueList.Count - 1)) + ", and " + valueList[valueList.Count - 1];
            }
            catch 
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Chooses singular or plural wording.
        /// </summary>
        /// <param name="count">Item count.</param>
        /// <param name="singular">Singular wording.</param>
        /// <param name="plural">Plural wording.</param>
        /// <returns>Singular or plural wording.</returns>
        /// <remarks>
        /// This method keeps issue messages grammatically correct for singular and
        /// plural counts. We keep it small and private because only the project
        /// health formatter needs this clipboard wording behavior.
        /// </remarks>
        private static string Pluralize(int count, string singular, string plural)
        {
            // Only a count of exactly one is singular, so zero and negative counts take the plural
            // form.
            return count == 1 ? singular : plural;
        }
    }
}
