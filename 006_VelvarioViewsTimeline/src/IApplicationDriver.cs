/*
 * Declares the host services the timeline view calls into. They cover reading the project file,
 * the timeline definition and the regional settings, storing a changed definition, opening task
 * and style dialogs, inserting timeline items, copying an image, switching the font controller,
 * recording editing actions, and undo and redo.
 */
using ValdeTra.Mpp;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.src.Data;

namespace Velvario.Views.Timeline
{
    public interface IApplicationDriver
    {
        MPPFile GetProjectFile();

        TimelineDefinition GetTimelineDefinition();

        TimelineRegionalSettings GetRegionalSettings();

        /// <summary>
        /// This is the write counterpart of GetTimelineDefinition, used to hand a changed
        /// definition back to the host.
        /// </summary>
        void SetTimelineDefinition(TimelineDefinition timelineDefinition);

        void ShowTaskInfoDialogForTask(int taskUniqueId);

        void ShowTaskNotesDialogForTask(int taskUniqueId);

        void ShowTextStylesDialog();

        void ShowAddExistingTasksDialog();

        void InsertNewTimelineTask();

        void InsertNewTimelineCallout();

        void InsertNewTimelineMilestone();

        void CopyImageToClipboard(byte[] base64ImageData);

        /// <summary>
        /// A call that omits the argument passes false.
        /// </summary>
        void SetFontControllerState(bool disable = false);

        void RegisterTimelineEditingAction(TimelineDataExtractor.TimelineTrackingActions timelineEditingAction);

        void ShowDateRangeDialog();

        void Undo();

        void Redo();
    }
}
