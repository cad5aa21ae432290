/*
 * Exercises agile features of a freshly loaded plan: spaced ordering numbers that keep cards in
 * sequence within a column, the editable list of board columns, and sprints generated up to a
 * date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;
using ValdeTra.src.mpp.Agile;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class AgileTests
    {
        [Fact]
        public void CardsKeepTheOrderTheyAreMovedInto()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task a = Task(file, "Specs"), b = Task(file, "Build"), c = Task(file, "Docs");
            var column = new List<Task> { a, b, c };
            var ordering = new BoardStatusColumnOrderingId();

            // With no numbers yet, balancing numbers the column in list order in steps of 1024.
            // This leaves room to insert between neighbours.
            ordering.CheckForBalance(column);
            Assert.Equal(new[] { 1024, 2048, 3072 }, column.Select(t => t.BoardStatusColumnOrderingId));

            // Moves rewrite only the moved card's number. Here c goes between a and b, then b goes
            // before a, giving b, a, c; moving b after c then gives a, c, b.
            ordering.MoveTaskBetween(c, a, b);
            ordering.MoveTaskFirst(b, a);
            Assert.Equal(new[] { b, a, c }, column.OrderBy(t => t.BoardStatusColumnOrderingId));
            ordering.MoveTaskLast(b, c);
            Assert.Equal(new[] { a, c, b }, column.OrderBy(t => t.BoardStatusColumnOrderingId));
            // Board ordering never touches the sprint ordering number, which stays 0.
            Assert.Equal(0, a.SprintColumnOrderingId);
        }

        [Fact]
        public void CrowdedColumnIsSpreadOutInItsOrder()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task a = Task(file, "Specs"), b = Task(file, "Build"), c = Task(file, "Docs");
            var ordering = new SprintColumnOrderingId();
            a.SprintColumnOrderingId = 1024;
            c.SprintColumnOrderingId = 1536;
            b.SprintColumnOrderingId = 4096;

            // Gaps of 512 and 2560 are left alone, so nothing is renumbered.
            ordering.CheckForBalance(new List<Task> { a, c, b });
            Assert.Equal(new[] { 1024, 1536, 4096 }, new[] { a, c, b }.Select(t => t.SprintColumnOrderingId));

            // At one above a there is no room, so the whole column is renumbered in the order of
            // the list passed in.
            c.SprintColumnOrderingId = 1025;
            ordering.CheckForBalance(new List<Task> { a, c, b });
            Assert.Equal(new[] { 1024, 2048, 3072 }, new[] { a, c, b }.Select(t => t.SprintColumnOrderingId));
        }

        [Fact]
        public void BoardColumnsAreAddedOnceAndDeletedOnlyWhenEmpty()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            BoardColumns columns = file.BoardColumns;
            Task build = Task(file, "Build");

            // Done already exists, and the padded lower-case title still matches it, so nothing is
            // added.
            Assert.Equal(BoardColumns.AddBoardColumnResult.ColumnAlreadyExists, columns.Add(" done "));
            Assert.Equal(BoardColumns.AddBoardColumnResult.Added, columns.Add("Review"));
            // New columns are appended after the four existing ones. MoveLeft swaps with the left
            // neighbour and updates Index to the new position.
            BoardColumn review = columns[4];
            columns.MoveLeft(review);
            Assert.Same(review, columns[3]);
            Assert.Equal(3, review.Index);

            build.BoardStatus = review;
            // A column holding an agile task cannot be deleted. Once the task is not agile it can
            // be, later columns keep contiguous Index values, and the task falls back to the first
            // column.
            Assert.Equal(BoardColumns.DeleteResult.ColumnNotEmpty, columns.Delete(review));
            build.Agile.Bool = false;
            Assert.Equal(BoardColumns.DeleteResult.Deleted, columns.Delete(review));
            Assert.Equal(new[] { "Not Started", "Next up", "In progress", "Done" }, Enumerable.Range(0, columns.Count).Select(i => columns[i].Title));
            Assert.Equal(3, columns[3].Index);
            Assert.Same(columns[0], build.BoardStatus);
        }

        [Fact]
        public void SprintsRunThroughTheDateAndTasksFindTheirSprintAgain()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Sprints sprints = file.Sprints;
            Task build = Task(file, "Build");

            // Two-week sprints follow the fixed No Sprint entry until the Friday given is covered.
            // The second sprint runs from a Monday 8:00 to the Sunday thirteen days later at
            // 17:00.
            Assert.True(sprints.ManageSprints(true, new DateTime(2026, 4, 10), true));
            Assert.Equal(new[] { "No Sprint", "Sprint 1", "Sprint 2", "Sprint 3" }, sprints.GetList().Select(s => s.Title));
            Assert.Equal(new DateTime(2026, 3, 16, 8, 0, 0), sprints[2].Start.Date);
            Assert.Equal(new DateTime(2026, 3, 29, 17, 0, 0), sprints[2].Finish.Date);

            build.Sprint = sprints[3];
            SortedDictionary<int, Sprint> snapshot = sprints.CloneSprints();
            // An earlier end date drops the third sprint and returns its task to No Sprint.
            Assert.True(sprints.ManageSprints(true, new DateTime(2026, 3, 20), true));
            Assert.Equal(3, sprints.Count);
            Assert.Same(sprints[0], build.Sprint);

            sprints.Clear();
            foreach (Sprint sprint in snapshot.Values)
            {
                sprints.Add(sprint);
            }
            // Restoring the cloned sprints lets the task find the third sprint again. With the
            // last argument false, ManageSprints reports false for the same end date.
            Assert.Same(sprints[3], build.Sprint);
            Assert.False(sprints.ManageSprints(true, new DateTime(2026, 4, 10), false));
        }
    }
}
