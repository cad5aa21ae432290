/*
 * Checks MPPFile helpers: the project name taken from a path, adding links, regional settings for
 * the timeline, and the flags and lists that report the file's state.
 */
using System;
using System.Globalization;
using System.Linq;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class FileHelperTests
    {
        /// <summary>
        /// A full path loses only its last extension, while a bare file name is returned unchanged,
        /// extension included.
        /// </summary>
        [Theory]
        [InlineData("C:\\work\\plans\\Launch.v2.mpp", "Launch.v2")]
        [InlineData("Launch.mpp", "Launch.mpp")]
        public void ProjectNameFromPath(string path, string name)
        {
            Assert.Equal(name, new MPPFile("x", 0, null).GetProjectFromPath(path));
        }

        [Fact]
        public void AddLinkRecordsBothSides()
        {
            var file = new MPPFile("Project1", 0, English());
            file.SetStartDate(new DateTime(2026, 3, 2, 8, 0, 0));
            Task a = file.ActiveViewData.InsertTask(0), b = file.ActiveViewData.InsertTask(1);
            var lag = new MPPDuration(file, 2, TimeUnitsEnum.Days);

            file.AddLink(a, b, RelationEnum.StartToStart, lag);
            // Adding the same link twice still leaves one relation, and it keeps the lag object
            // passed in.
            file.AddLink(a, b, RelationEnum.StartToStart, lag);
            file.CalculateProject();

            MPPRelation pred = b.Predecessors.Single(), succ = a.Successors.Single();
            Assert.Same(a, pred.RelTask);
            Assert.Same(b, succ.RelTask);
            Assert.Equal(RelationEnum.StartToStart, succ.Type);
            Assert.Same(lag, succ.Duration);
            Assert.Same(b.Predecessors, b.UniqueIDPredecessors);
            // Start-to-start with a two-day lag moves b from the Monday 8:00 project start to
            // Wednesday 8:00.
            Assert.Equal(new DateTime(2026, 3, 4, 8, 0, 0), b.Start.Date);
        }

        [Fact]
        public void RegionalSettingsForTheTimeline()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            string sep = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;

            var settings = file.GetRegionalSettings();

            Assert.Equal(DayOfWeek.Monday, settings.WeekStartDay);
            Assert.Equal(1, settings.DefaultDateFormatId);
            // Of the 21 formats, the first is fixed, while entries 18 and 19 use the current
            // culture's date separator.
            Assert.Equal(21, settings.DateFormats.Count);
            Assert.Equal("M/d/yy h:mm tt", settings.DateFormats[0]);
            Assert.Equal("Www" + sep + "dd", settings.DateFormats[18]);
            Assert.Equal("Www" + sep + "dd" + sep + "yy h:mm tt", settings.DateFormats[19]);

            // The settings are built from the file's language, so a null Lang throws.
            file.Lang = null;
            Assert.Throws<NullReferenceException>(() => file.GetRegionalSettings());
        }

        [Fact]
        public void StateHelpers()
        {
            MPPFile file = Open("start" + English().ShortLanguage + ".dat", "Project1");
            Assert.Equal("Project1", file.ProjectHeader.ProjectTab);
            Assert.Single(file.AllTasks);
            // A fresh template already holds one task entry and no default visible items.
            Assert.Empty(file.GetDefaultVisibleItems());

            Task task = file.ActiveViewData.InsertTask(0);
            Assert.False(file.HasPasteTasks() || file.HasPasteResources() || file.HasTasksWithSubprjInfo());
            file.PasteTasks.Add(task);
            task.SubPrjInfo = new SubprojectInfo();
            // Subproject info alone is enough for HasTasksWithSubprjInfo; HasSubsprojects also
            // needs a sub file.
            Assert.True(file.HasPasteTasks() && file.HasTasksWithSubprjInfo() && !file.HasSubsprojects());
            task.SubPrjInfo.subFile = new MPPFile("sub", 0, null);
            Assert.True(file.HasSubsprojects());

            file.DefaultVisibleItems = new System.Collections.Generic.List<int> { task.UniqueID, 999 };
            // Passing true maps the stored UniqueIDs to tasks, skips the unknown 999, and clears
            // the stored list.
            Assert.Equal(new object[] { task }, file.GetDefaultVisibleItems(true));
            Assert.Null(file.DefaultVisibleItems);
        }
    }
}
