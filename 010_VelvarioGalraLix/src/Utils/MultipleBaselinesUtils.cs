/*
 * Sends usage-tracking events that describe a baseline or interim-plan operation, based on the
 * flags of a set or clear model. For a set, one event records the kind of operation and its scope.
 * When a baseline (not an interim plan) is being set, a second, independent event records which
 * baseline slot was targeted. A clear sends only the scope event. Each method only reads the model
 * and calls HTrack.TrackEvent.
 */
using ValdeTra.src.schedule.MultipleBaselines;

namespace Velvario.GalraLix.src.Utils
{
    public static class MultipleBaselinesUtils
    {
        /// <summary>
        /// Sends up to two events. Example: SetBaseline with ForEntireProject and category
        /// Baseline3 sends HPP_SetBaseline_EntireProject and then HPP_SetBaseline3, while
        /// SetInterimPlan with ForSelectedTasks sends only HPP_SetInterimPlan_SelectedTasks.
        /// </summary>
        public static void TrackSetEvents(SetBaselineModel setBaselineModel)
        {
            // SetBaseline is checked first, so if both it and SetInterimPlan are true only the
            // baseline branch runs. ForEntireProject likewise wins over ForSelectedTasks, and with
            // neither scope flag set no scope event is sent.
            if (setBaselineModel.SetBaseline)
            {
                if (setBaselineModel.ForEntireProject)
                {
                    HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline_EntireProject);
                }
                else if (setBaselineModel.ForSelectedTasks)
                {
                    HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline_SelectedTasks);
                }
            }
            else if (setBaselineModel.SetInterimPlan)
            {
                if (setBaselineModel.ForEntireProject)
                {
                    HTrack.TrackEvent(HTrack.Events.HPP_SetInterimPlan_EntireProject);
                }
                else if (setBaselineModel.ForSelectedTasks)
                {
                    HTrack.TrackEvent(HTrack.Events.HPP_SetInterimPlan_SelectedTasks);
                }
            }

            // The slot event is separate from the scope event above and is still sent when no
            // scope flag is set; interim plans never get a slot event.
            if (setBaselineModel.SetBaseline)
            {
                // A category not listed in the cases below sends nothing.
                switch (setBaselineModel.BaselineFieldCategory)
                {
                    case BaselineFieldsCategory.Baseline:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline);
                        break;

                    case BaselineFieldsCategory.Baseline1:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline1);
                        break;

                    case BaselineFieldsCategory.Baseline2:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline2);
                        break;

                    case BaselineFieldsCategory.Baseline3:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline3);
                        break;

                    case BaselineFieldsCategory.Baseline4:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline4);
                        break;

                    case BaselineFieldsCategory.Baseline5:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline5);
                        break;

                    case BaselineFieldsCategory.Baseline6:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline6);
                        break;

                    case BaselineFieldsCategory.Baseline7:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline7);
                        break;

                    case BaselineFieldsCategory.Baseline8:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline8);
                        break;

                    case BaselineFieldsCategory.Baseline9:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline9);
                        break;

                    case BaselineFieldsCategory.Baseline10:
                        HTrack.TrackEvent(HTrack.Events.HPP_SetBaseline10);
                        break;
                }
            }
        }

        /// <summary>
        /// Follows the same precedence as the scope part of TrackSetEvents (ClearBaseline over
        /// ClearInterimPlan, entire project over selected tasks), and sends no per-slot event.
        /// </summary>
        public static void TrackClearEvents(ClearBaselineModel clearBaselineModel)
        {
            if (clearBaselineModel.ClearBaseline)
            {
                if (clearBaselineModel.ForEntireProject)
                {
                    HTrack.TrackEvent(HTrack.Events.HPP_ClearBaseline_EntireProject);
                }
                else if (clearBaselineModel.ForSelectedTasks)
                {
                    HTrack.TrackEvent(HTrack.Events.HPP_ClearBaseline_SelectedTasks);
                }
            }
            else if (clearBaselineModel.ClearInterimPlan)
            {
                if (clearBaselineModel.ForEntireProject)
                {
                    HTrack.TrackEvent(HTrack.Events.HPP_ClearInterimPlan_EntireProject);
                }
                else if (clearBaselineModel.ForSelectedTasks)
                {
                    HTrack.TrackEvent(HTrack.Events.HPP_ClearInterimPlan_SelectedTasks);
                }
            }
        }

    }
}
