/*
 * Decides which subproject tasks in the open file need reloading and redraws the view once if any
 * do. CheckSubprojectsForRefreshAsync splits subprojects into two groups: local ones, whose files
 * on disk are checked directly, and the rest, whose cloud file ids go to the UPS service in a
 * single batch call. Both groups are compared against subprojectsLastCheckTime, which is moved
 * forward at the end of each check. RunPeriodicallyAsync provides a generic timer loop for running
 * such a check repeatedly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DevComponents.DotNetBar;
using UPSClient_PCL.src.Models.Subprojects;
using Velvario.GalraLix.src.UPS;
using Task = System.Threading.Tasks.Task;
using MppTask = ValdeTra.Mpp.Task;

namespace Velvario.GalraLix
{
    public partial class MainSolo : RibbonForm
    {
        public enum CommandLineOptions
        {
            None = 0,
            Print = 1,
            DirectPrint = 2,
            StandardPrintPortrait = 3,
            StandardPrintLandscape = 4,
            ExportCSV = 5,
        }

        private enum CurrentUI
        {
            All = 0,
            Viewer = 1,
            Planner = 2,
        }

        private enum InternetCookieState
        {
            COOKIE_STATE_UNKNOWN = 0,
            COOKIE_STATE_ACCEPT = 1,
            COOKIE_STATE_PROMPT = 2,
            COOKIE_STATE_LEASH = 3,
            COOKIE_STATE_DOWNGRADE = 4,
            COOKIE_STATE_REJECT = 5,
            /// <summary>
            /// Shares the value 5 with COOKIE_STATE_REJECT, so it marks the top of the range rather
            /// than a separate state.
            /// </summary>
            COOKIE_STATE_MAX = 5,
        }

        private enum OpenLocalFileCase
        {
            CmdParameterOrDoubleClick = 0,
            LastFileOnStartup = 1,
            DeviceFilepicker = 2,
            DragAndDrop = 3,
            RecentFile = 4,
        }

        private async Task CheckSubprojectsForRefreshAsync()
        {
            bool shouldRefresh = false;
            Dictionary<string, int> cloudSubprojects = new Dictionary<string, int>();

            IEnumerable<object> subprojectTasks = mFile.AllTasks.Where<object>(task => ((MppTask)task).IsSubproject);
            // With no subprojects, the method returns before subprojectsLastCheckTime is updated.
            if (subprojectTasks.Count() == 0)
                return;

            foreach (MppTask subprojectTask in subprojectTasks)
            {
                if (subprojectTask.SubPrjInfo != null && !subprojectTask.SubPrjInfo.IsFromCloud)
                {
                    // LastWriteTime is local time, as is the DateTime.Now stored in
                    // subprojectsLastCheckTime, so the two compare directly.
                    if (File.Exists(subprojectTask.SubPrjInfo.LongPathAbs)
                        && new FileInfo(subprojectTask.SubPrjInfo.LongPathAbs).LastWriteTime > subprojectsLastCheckTime)
                    {
                        mFile.getTaskByUniqueID(subprojectTask.UniqueID).ShouldRefreshSubproject = true;
                        shouldRefresh = true;
                    }
                }
                else
                {
                    // Maps cloud file id to task UniqueID so the service's answers can be traced
                    // back to tasks. Add throws if two subprojects share a cloud file id.
                    cloudSubprojects.Add(subprojectTask.SubPrjInfo.CloudFileId, subprojectTask.UniqueID);
                }
            }

            if (cloudSubprojects.Count > 0)
            {
                List<SubprojectsRefresh> refreshes = await UPSHelper.Instance.GetShouldRefreshSubprojects(cloudSubprojects.Keys.ToList(), subprojectsLastCheckTime);
                if (refreshes != null)
                {
                    foreach (SubprojectsRefresh refresh in refreshes)
                    {
                        if (refresh.ShouldBeRefreshed)
                        {
                            mFile.getTaskByUniqueID(cloudSubprojects[refresh.SubprojectGuid]).ShouldRefreshSubproject = true;
                            shouldRefresh = true;
                        }
                    }
                }
            }

            // Repaints once after all flags are set, not once per subproject.
            if (shouldRefresh)
                activeView.RefreshScreen(true, false);

            // Set after the service call returns, so the next check compares against the time this
            // check finished.
            subprojectsLastCheckTime = DateTime.Now;
        }

        private static async Task RunPeriodicallyAsync(TimeSpan interval, CancellationToken cancellationToken, Func<Task> action)
        {
            while (true)
            {
                // The delay starts before the action runs, so runs are spaced by the interval
                // measured start to start. With a 10 s interval and a 4 s action, the next run
                // begins 6 s after the action ends. Cancelling the token makes the awaited delay
                // throw, which is the only way out of the loop.
                Task delayTask = Task.Delay(interval, cancellationToken);
                await action();
                await delayTask;
            }
        }
    }
}
