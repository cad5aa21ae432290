/*
 * Describes ribbon buttons by type and keeps the keyboard chord for the few types that have one,
 * in a static dictionary built once when the class is first used. Create builds each entry and
 * derives NeedsFunctionalPress from where the FunctionalKeys value falls, which ties that flag to
 * the enum's declaration order. Shortcut defines equality on the key name and modifiers alone, so
 * chords can be compared or used as dictionary keys whatever button they belong to. A type missing
 * from the dictionary has no chord.
 */
using System.Collections.Generic;

namespace ValdeTra.src.util
{
    /// <summary>
    /// The ribbon buttons by type, and the properties each type carries: the key chord that
    /// clicks it. RibbonButtonItemsDictionary holds the types that have a chord.
    /// </summary>
    public static class RibbonButtonItemsManager
    {
        public enum RibbonButtonItemType
        {
            /// <summary>
            /// Unknown is 0, the default of an unset field. The rest take consecutive values in
            /// declaration order, so inserting a member shifts every value after it.
            /// </summary>
            Unknown = 0,
            // Team
            AddMember,
            ImportTeam,
            ManageTeam,
            ManageAccount,
            Assign,
            TeamMembers,
            Resources,
            WorkScheduleCalendar,
            TeamMemberPlanner,
            ResourceInformation,
            /// <summary>
            /// This Delete is a button type; FunctionalKeys has its own unrelated Delete member.
            /// </summary>
            Delete,
            ResourceNotes,
            LevelResources,
            LevelAll,
            ClearLeveling,
            // Timeline
            DateFormat,
            DateRange,
            TimelineExistingTasks,
            TimelineDisplayAsBar,
            TimelineDisplayAsCallout,
            TimelineZoomToScreen,
            // Drawn 2 px wider by LeftImageLockableButtonItem
            OpenButtonMenuItem,
            ConnectToGoogleCal,
            AssignResources,
            PhoneBook,
            // Task
            Paste,
            Cut,
            Copy,
            InsertTask,
            InsertSummary,
            InsertMilestone,
            TaskInformation,
            TaskNotes,
            MarkOnTrack,
            UpdateTasks,
            ManuallySchedule,
            AutoSchedule,
            Indent,
            Outdent,
            Find,
            FindFromGallery,
            Replace,
            Fill,
            FillDown,
            FillUp,
            SelectAll,
            // Views
            GanttChart,
            GanttChartGallery,
            TrackingGantt,
            RiskView,
            TaskUsage,
            NetworkDiagram,
            EnhancedCalendar,
            Timeline,
            OtherTaskViews,
            TaskSheet,
            TaskForm,
            MoreViews,
            ViewAgile,
            // Project
            ChangeWorkingTime,
            GoTo,
            ScrollToTask,
            AgileMethodology,
            CustomFields,
            ProjectInformation,
            ProjectGoals,
            CriticalPath,
            SortGallery,
            OutlineGallery,
            FilterGallery,
            GroupGallery,
            TablesGallery,
            AutoFilter,
            // Reports
            CompareProjects,
            Dashboard,
            ReportOverview,
            ReportCurrentActivities,
            ReportCosts,
            ReportAssignments,
            ReportWorkload,
            ReportRisk,
            NewReport,
            VisualReports,
            CustomReport,
            ProjectStatusReport,
            AiStatusReport,
            EnterpriseReports,
            ScheduledReports,
            UserActivity,
            // Format
            TextStyles,
            Timescale,
            Layout,
            Gridlines,
            ProgressLines,
            InsertColumn,
            HideColumn,
            ColumnSettings,
            BarStyles,
        }

        /// <summary>
        /// F1 to F12 must stay consecutive: a chord needs a functional press when its key lies
        /// between them.
        /// </summary>
        public enum FunctionalKeys
        {
            /// <summary>
            /// None is 0 and lies outside F1..F12, so a chord built with it gets
            /// NeedsFunctionalPress false.
            /// </summary>
            None = 0,
            F1,
            F2,
            F3,
            F4,
            F5,
            F6,
            F7,
            F8,
            F9,
            F10,
            F11,
            F12,
            /// <summary>
            /// The arrow, paging, Home, End, Esc and Delete keys all come after F12, so they never
            /// set NeedsFunctionalPress.
            /// </summary>
            LeftArrow,
            RightArrow,
            UpArrow,
            DownArrow,
            PageUp,
            PageDown,
            Home,
            End,
            Esc,
            Delete,
        }

        /// <summary>
        /// A key chord: the key's name and its modifiers. Two chords are equal when key and
        /// modifiers match.
        /// </summary>
        public class Shortcut
        {
            public string Key { get; set; }
            public bool Control { get; set; }
            public bool Alt { get; set; }
            public bool Shift { get; set; }
            /// <summary>
            /// NeedsFunctionalPress and Functional take no part in Equals or GetHashCode, so two
            /// chords that differ only there count as equal.
            /// </summary>
            public bool NeedsFunctionalPress { get; set; }
            public FunctionalKeys Functional { get; set; }

            public override bool Equals(object obj)
            {
                Shortcut other = obj as Shortcut;
                // A null or non-Shortcut argument yields false. Key is compared ordinally, so "f2"
                // and "F2" differ.
                return other != null && Key == other.Key && Control == other.Control && Alt == other.Alt && Shift == other.Shift;
            }

            public override int GetHashCode()
            {
                // Folds the three modifiers into the low three bits of the key's hash, using the
                // same fields Equals compares. For "F2" with Shift only, the result is
                // "F2".GetHashCode() ^ 4. A null Key hashes like an empty one, and the two still
                // differ under Equals, which hashing allows.
                return (Key ?? string.Empty).GetHashCode() ^ (Control ? 1 : 0) ^ (Alt ? 2 : 0) ^ (Shift ? 4 : 0);
            }
        }

        /// <summary>
        /// The properties of a ribbon button type.
        /// </summary>
        public class RibbonButtonItem
        {
            public RibbonButtonItemType Type { get; set; }
            public Shortcut Shortcut { get; set; }
        }

        /// <summary>
        /// Holds only the types given a chord below. Look up other types with TryGetValue, since
        /// the indexer throws KeyNotFoundException for them.
        /// </summary>
        public static readonly Dictionary<RibbonButtonItemType, RibbonButtonItem> RibbonButtonItemsDictionary = new Dictionary<RibbonButtonItemType, RibbonButtonItem>
        {
            { RibbonButtonItemType.ResourceInformation, Create(RibbonButtonItemType.ResourceInformation, "F2", FunctionalKeys.F2, shift: true) },
            { RibbonButtonItemType.TeamMembers, Create(RibbonButtonItemType.TeamMembers, "F11", FunctionalKeys.F11, alt: true) },
        };

        /// <summary>
        /// Builds one entry. key is the text name and functional the enum value, and nothing checks
        /// that they name the same key. For example, ResourceInformation with "F2",
        /// FunctionalKeys.F2 and shift gives Shift true, Control and Alt false, and
        /// NeedsFunctionalPress true because F2 lies between F1 and F12. Passing
        /// FunctionalKeys.Home instead would give false.
        /// </summary>
        private static RibbonButtonItem Create(RibbonButtonItemType type, string key, FunctionalKeys functional, bool control = false, bool alt = false, bool shift = false)
        {
            return new RibbonButtonItem
            {
                Type = type,
                Shortcut = new Shortcut
                {
                    Key = key,
                    Control = control,
                    Alt = alt,
                    Shift = shift,
                    NeedsFunctionalPress = functional >= FunctionalKeys.F1 && functional <= FunctionalKeys.F12,
                    Functional = functional
                }
            };
        }
    }
}
