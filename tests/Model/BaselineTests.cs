/*
 * Checks BaselineHandler's two modes on a freshly loaded plan. One saves a numbered baseline for
 * chosen tasks and rolls it up into their summaries; the other is an interim plan that copies one
 * start/finish pair into another. Only the first mode stamps the per-baseline save date.
 */
using System;
using System.Collections.Generic;
using ValdeTra.Mpp;
using ValdeTra.src.schedule.MultipleBaselines;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class BaselineTests
    {
        [Fact]
        public void BaselineTakesTheScheduleOfTheChosenTasksAndRollsUp()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task design = Task(file, "Design"), specs = Task(file, "Specs"), build = Task(file, "Build");

            BaselineHandler.SetParentProjectBaselineBasedOnModel(new SetBaselineModel
            {
                SetBaseline = true,
                BaselineFieldCategory = BaselineFieldsCategory.Baseline1,
                ForSelectedTasks = true,
                SelectedTasksIds = new List<int> { build.ID },
                RollUpToAllSummaryTasks = true,
            }, file);

            // Build's current start, finish, duration and work are copied into its Baseline1
            // fields, while Specs, not selected, keeps none.
            Assert.Equal(build.Start.Date, build.Baseline1Start.Date);
            Assert.Equal(build.Finish.Date, build.Baseline1Finish.Date);
            Assert.Equal(build.Duration.Duration, build.Baseline1Duration.Duration);
            Assert.Equal(build.Work.Duration, build.Baseline1Work.Duration);
            Assert.Null(specs.Baseline1Start);
            // Since only Build was baselined, the rolled-up Baseline1 span of its summary Design
            // equals Build's own.
            Assert.Equal(build.Start.Date, design.Baseline1Start.Date);
            Assert.Equal(build.Finish.Date, design.Baseline1Finish.Date);
            // The plain baseline and its save date in slot 0 stay unset; only slot 1, for
            // Baseline1, gets a save date.
            Assert.Equal(DateTime.MinValue, build.BaselineStart.Date);
            Assert.NotEqual(DateTime.MinValue, file.BaselineLastSaveDate[1]);
            Assert.Equal(DateTime.MinValue, file.BaselineLastSaveDate[0]);
        }

        [Fact]
        public void InterimPlanCopiesOneStartFinishPairIntoAnother()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task build = Task(file, "Build"), kickoff = Task(file, "Kickoff");

            // The dialog's default choice: the 12th entry of both lists.
            BaselineHandler.SetParentProjectBaselineBasedOnModel(new SetBaselineModel
            {
                SetInterimPlan = true,
                CopyFieldCategory = (InterimCopyFieldsCategory)11,
                IntoFieldCategory = (InterimIntoFieldsCategory)11,
                ForEntireProject = true,
            }, file);
            // Under that choice the current Start and Finish land in Start1 and Finish1.
            Assert.Equal(build.Start.Date, build.Start1.Date);
            Assert.Equal(build.Finish.Date, build.Finish1.Date);

            BaselineHandler.SetParentProjectBaselineBasedOnModel(new SetBaselineModel
            {
                SetInterimPlan = true,
                CopyFieldCategory = InterimCopyFieldsCategory.Start1_Finish1,
                IntoFieldCategory = InterimIntoFieldsCategory.Baseline2,
                ForSelectedTasks = true,
                SelectedTasksIds = new List<int> { build.ID },
            }, file);
            // Copying Start1/Finish1 into Baseline2 for Build alone gives Build its current dates
            // through the earlier copy. Kickoff stays empty, and no save date is stamped for
            // Baseline2.
            Assert.Equal(build.Start.Date, build.Baseline2Start.Date);
            Assert.Equal(build.Finish.Date, build.Baseline2Finish.Date);
            Assert.Null(kickoff.Baseline2Start);
            Assert.Equal(DateTime.MinValue, file.BaselineLastSaveDate[2]);
        }
    }
}
