/*
 * Checks two input validators against the sample plan. The date validator accepts dates inside the
 * allowed range, throws a FormatException naming the minimum allowed date for one far before it,
 * and returns false for text that is not a date. The predecessor validator accepts a list of other
 * tasks with well-formed lags and aborts on anything else.
 */
using System;
using System.Globalization;
using ValdeTra.Mpp;
using ValdeTra.support.Validators;
using Xunit;
using static GalraLix.Tests.Model.ModelFiles;

namespace GalraLix.Tests.Model
{
    public class ValidatorTests
    {
        [Fact]
        public void DateOutsideTheProjectRangeIsRefused()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            var validator = new DateValidator(file.Lang);

            Assert.True(validator.DateIsInRange(new DateTime(2026, 3, 2).ToString(CultureInfo.CurrentCulture), file, false, false));
            var e = Assert.Throws<FormatException>(() => validator.DateIsInRange(new DateTime(1950, 1, 1).ToString(CultureInfo.CurrentCulture), file, false, false));
            Assert.Contains(MPPFile.MinAllowedDate.ToString("d", CultureInfo.CurrentCulture), e.Message);
            Assert.False(validator.DateIsInRange("soon", file, false, false));
            // Empty text is refused unless the last argument is true.
            Assert.False(validator.DateIsInRange("", file, false, false));
            Assert.True(validator.DateIsInRange("", file, false, true));
        }

        [Fact]
        public void PredecessorListNamesOnlyOtherTasksWithValidLags()
        {
            MPPFile file = Open("Model/Data/plan.xml", "plan");
            Task build = Task(file, "Build"), design = Task(file, "Design");
            var validator = new PredecessorsValidator(file, build);

            Assert.Equal(MPPPredecessorExceptionType.NO_ERROR, validator.GetPredecessorsExceptionsIfExists(build, "2, 4SS+1d"));
            // Build has ID 3, so 3 links it to itself and 1 is its own summary; 99 names no task,
            // and the last two have a bad lag or no number.
            foreach (string text in new[] { "3", "1", "99", "2FS+soon", "x" })
            {
                Assert.Equal(MPPPredecessorExceptionType.ABORT, validator.GetPredecessorsExceptionsIfExists(build, text));
            }
            // For Design, ID 2 is its own subtask, which is refused as well.
            Assert.Equal(MPPPredecessorExceptionType.ABORT, validator.GetPredecessorsExceptionsIfExists(design, "2"));
        }
    }
}
