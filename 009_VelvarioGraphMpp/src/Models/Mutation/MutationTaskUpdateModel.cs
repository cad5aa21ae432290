/*
 * Adds optional start, duration and progress to the base task input. Duration stays an unparsed
 * string.
 */
using System;
using HotChocolate;

namespace Velvario.Graph.Mpp.Models.Mutation
{
    public class MutationTaskUpdateModel : MutationTaskBase
    {
        [GraphQLDescription("Scheduled start date of the task. ISO-8601 compliant date time type")]
        public DateTime? Start { get; set; }
        [GraphQLDescription("Scheduled duration of the task. ISO-8601 compliant duration type ")]
        public string Duration { get; set; }
        /// <summary>
        /// A new instance holds 0.0 here, not null, unlike Start.
        /// </summary>
        [GraphQLDescription("Percent complete of the task (between 0% and 100%). Same thing as Progress")]
        public double? PercentComplete { get; set; } = 0.0;
    }
}
