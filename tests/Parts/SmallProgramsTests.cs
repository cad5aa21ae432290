/*
 * Runs the built screen-scaling helper under mono and expects it to exit with 0 and print 1 as the
 * display's scaling factor.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace GalraLix.Tests.Parts
{
    public class SmallProgramsTests
    {
        /// <summary>
        /// Four folders up from the test assembly's folder is taken as the root that holds the
        /// helper's project.
        /// </summary>
        static string Root => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SmallProgramsTests).Assembly.Location), "../../../.."));

        [Fact]
        public void GetScreenScalingFactorPrintsTheFactorOfTheDisplay()
        {
            var exe = Path.Combine(Root, "004_GetScreenScalingFactor/bin/Debug/net48/GetScreenScalingFactor.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                Assert.Equal("1", output);
            }
        }
    }
}
