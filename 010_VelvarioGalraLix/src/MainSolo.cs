/*
 * Holds the state of the main ribbon window: the project files in use, flags for loading,
 * collaboration, trial and full-screen modes, and one consumer field per cloud storage service. It
 * also keeps the upper, lower and active screen controls, and fields for the ribbon tabs, bars,
 * buttons, galleries and backstage controls. Most fields start at their type's default (null,
 * false, 0, DateTime.MinValue) and stay that way until assigned. The objects created with the form
 * are two Hashtables, the clipboard StringBuilder, a Random and the ribbon item lists. A block of
 * Size fields and BaseItem lists records each ribbon bar's starting size and items, and a wininet
 * import sets cookies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using DevComponents.DotNetBar;
using ValdeTra.Mpp;
using PrinoZa;
using Drawing = System.Drawing;
using WindowsForms = System.Windows.Forms;

namespace Velvario.GalraLix
{
    public partial class MainSolo : DevComponents.DotNetBar.RibbonForm
    {
        /// <summary>
        /// Static, so one value is shared by every MainSolo instance and lasts for the whole
        /// process. It stays null until something assigns it, and nothing here guards it against
        /// concurrent access.
        /// </summary>
        public static string cmdFile;

        #region Constants

        /// <summary>
        /// Literal printer name. Being const, it is fixed at compile time. A comparison with it
        /// matches only a printer whose name is spelled exactly this way.
        /// </summary>
        private const string MicrosoftPrintToPdfPrinterName = "Microsoft Print to PDF";
        /// <summary>
        /// Win32 message number of WM_PARENTNOTIFY. A parent window gets this message when a child
        /// window is created or destroyed, or when the user clicks inside a child. The low word of
        /// wParam then names the child event.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x210;
        /// <summary>
        /// Win32 WM_LBUTTONDOWN value. When WM_PARENTNOTIFY reports a left click, the low word of
        /// its wParam carries this same number, so this is the value to test that word against.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;

        #endregion

        #region Attributes

        /// <summary>
        /// Public and writable from any code holding the form; null until assigned.
        /// </summary>
        public string ApplicationName;
        private string mLanguage;
        /// <summary>
        /// mFile and newFile are two separate references of the same MPPFile type. Both are null
        /// until assigned, and nothing in these declarations keeps one in step with the other.
        /// </summary>
        public MPPFile mFile;
        public MPPFile newFile;
        /// <summary>
        /// The field has the same name as its type. Inside this class the bare name Lang means the
        /// field where a value is expected, and the type where a type is expected; C# allows this
        /// for a member named like its type.
        /// </summary>
        public Lang Lang;
        /// <summary>
        /// Same name-as-type pattern as Lang, so OptionsViewDate reads as the field in expressions
        /// and as the type in declarations.
        /// </summary>
        public OptionsViewDate OptionsViewDate;

        /// <summary>
        /// Paired with ReportsViewData below. Both are public and null until assigned, so code
        /// reading report settings has to cope with either one being unset.
        /// </summary>
        public Velvario.Print.AdvancedPrintSettings ReportsPageSettings; 
        public ViewData ReportsViewData;

        /// <summary>
        /// Plain int with no enum type, so any integer can be stored in it; it starts at 0.
        /// </summary>
        public int mAction;

        public bool SearchSubfolders;
        /// <summary>
        /// PrinterAvailable starts false and ErrPrinter starts null. The two are independent
        /// fields, so a true flag does not by itself clear an old error text.
        /// </summary>
        public bool PrinterAvailable;
        public string ErrPrinter;

        /// <summary>
        /// FileSystemWatcher is IDisposable and holds an operating-system handle while it raises
        /// events. Replacing this field without disposing the previous watcher leaves that watcher
        /// running.
        /// </summary>
        public System.IO.FileSystemWatcher watcher; // monitor external changes to current opening MPP file.

        /// <summary>
        /// The explicit false is the same as the bool default, so this initializer changes nothing
        /// at run time.
        /// </summary>
        public bool IsLoaded = false;
        /// <summary>
        /// Until assigned it holds DateTime.MinValue. lastUserActivity near the end of the class is
        /// a second, separate timestamp and is not linked to this one.
        /// </summary>
        public DateTime LastUserInteraction;
        public bool WebViewDialogIsShown = false;
        /// <summary>
        /// A public const: the value true is compiled into each place that reads it, including
        /// other assemblies. Any branch on it is therefore fixed at compile time, and changing it
        /// means rebuilding every reader.
        /// </summary>
        public const bool UseOnlineUsersClient = true;

        /// <summary>
        /// Private, unlike most of the flags around it; starts false.
        /// </summary>
        private bool _inCollaboration;

        public bool InTaskUpdateConfigurator;

        private bool isDrive365FileInReadOnlyModeBecauseOfExclusive;

        /// <summary>
        /// Dropbox, Google Drive, OneDrive, Box, BaseCamp, SharePoint and Project share the
        /// CloudStorageConsumer type. Drive365 has its own Drive365Consumer and
        /// Drive365OnlineUsersClient types. All of them start null.
        /// </summary>
        public CloudStorageConsumer DropboxConsumerInstance;
        public CloudStorageConsumer GoogleDriveConsumerInstance;
        public Drive365Consumer Drive365ConsumerInstance;
        public Drive365OnlineUsersClient Drive365OnlineUsersClientInstance;
        public CloudStorageConsumer OneDriveConsumerInstance;
        public CloudStorageConsumer BoxConsumerInstance;
        public CloudStorageConsumer BaseCampConsumerInstance;
        public CloudStorageConsumer SharePointConsumerInstance;

        /// <summary>
        /// Declared apart from the other consumers, but it has the same CloudStorageConsumer type
        /// as they do.
        /// </summary>
        public CloudStorageConsumer ProjectConsumerInstance;

        /// <summary>
        /// Named after its own type, as with Lang; null until assigned.
        /// </summary>
        public CloudItem CloudItem;

        public bool CanShowTimescaleDialog;
        /// <summary>
        /// A standalone flag, not computed from upperView, lowerView or viewContainer. If one of
        /// those changes without this flag being updated, the two can disagree.
        /// </summary>
        public bool IsWindowSplit;

        #endregion

        #region Attributes copied from Windows version ViewForm.cs file

        public ValdeTra.Mpp.Resource UnassignedRes;

        public Velvario.GalraLix.Sources.Utils.FileLocation fileLocation;

        /// <summary>
        /// A Stream is IDisposable. While the stream held here stays open, its underlying file or
        /// handle stays open too, so it should be disposed before the field is cleared or replaced.
        /// </summary>
        public Stream LockedLocalFileStream = null;

        /// <summary>
        /// Internal, so visible across this assembly but not outside it; null until assigned.
        /// </summary>
        internal Velvario.GalraLix.Utils.Recent recFiles;
        /// <summary>
        /// No access modifier, so private. It starts as an empty string rather than null, so string
        /// members can be called on it without a null check.
        /// </summary>
        string cloudFileOpenOnStartUp = "";

        public bool LocalFileInForcedReadOnlyMode = false;

        /// <summary>
        /// The downloaded MemoryStream and the success flag are separate fields. A non-null stream
        /// therefore does not by itself mean the flag is true, and both must be set and reset
        /// together by whoever uses them.
        /// </summary>
        private MemoryStream m_fileDownloaded = null;
        private bool m_SuccesfulDownload = false;

        /// <summary>
        /// These view key names are private constants, each declared next to the screen field it
        /// names: kView_Timeline for the timeline screen and kAI_Status_Report for the AI status
        /// report screen.
        /// </summary>
        private const string _timelineScreenViewKeyName = "kView_Timeline";
        /// <summary>
        /// Public fields despite the underscore prefix, so code outside the class can replace them.
        /// Both screens are null until created.
        /// </summary>
        public Velvario.GalraLix.Screens.AiStatusReport.AiStatusReportScreen _aiStatusReportScreen;
        public Velvario.GalraLix.Screens.TimelineScreen.TimelineScreen _timelineScreen;
        private const string _aiStatusReportScreenViewKeyName = "kAI_Status_Report";

        public bool mppIsOpen = false;
        private bool m_isAutoFilterApplied;

        /// <summary>
        /// Fixed literal text rather than a string looked up through Lang.
        /// </summary>
        private const string _reportDesignerName = "Report Designer";

        /// <summary>
        /// Created with the form and reused, so its content persists until cleared. StringBuilder
        /// is not thread-safe, so appends should come from one thread at a time.
        /// </summary>
        private StringBuilder mClipboardString = new StringBuilder();

        /// <summary>
        /// Two public flags for bulk actions: the first silences repeated circular-relationship
        /// warnings, and the second records that the first warning appeared. Both start false and
        /// nothing here resets them, so whoever sets them has to clear them when the bulk action
        /// ends.
        /// </summary>
        public bool SupressRepeatedCircularRelWarningForBulkAction = false;
        public bool CircularRelWarningShownFirstTimeForBulkAction = false;

        /// <summary>
        /// Both Hashtables are created with the form, so they are non-null unless something assigns
        /// over them. Being public fields, any code can replace them. AllViews and AllLowerViews
        /// are independent tables.
        /// </summary>
        public ValdeTra.Support.Collections.Hashtable AllViews = new ValdeTra.Support.Collections.Hashtable();
        public ValdeTra.Support.Collections.Hashtable AllLowerViews = new ValdeTra.Support.Collections.Hashtable();
        public string m_PasswordIncorrect;

        /// <summary>
        /// Internal, so other classes in the assembly can read or set the message; null until
        /// assigned.
        /// </summary>
        internal string mMessageNoDataToPrint;
        public bool ForceSwitchToDefaultViewOnReturn = false;

        private string m_Table;
        private string m_URLAddress;
        /// <summary>
        /// Private reports object; null until assigned.
        /// </summary>
        private Velvario.HReports.HReports m_Reports;

        public bool erixWasUsed = false;

        internal bool erixPreferredAsSeparateWindow = false;

        /// <summary>
        /// No access modifier, so private; starts false.
        /// </summary>
        bool dialogsAfterAppStartPresented = false;

        /// <summary>
        /// Keeps an Exception object after the method that produced it has returned, so it can be
        /// examined later. Null until set.
        /// </summary>
        Exception _openFileException;

        #endregion

        /// <summary>
        /// Its type is the nested enum MPPFile.AgileMethodologies. Until assigned, the field holds
        /// that enum's zero value, whichever member that is.
        /// </summary>
        private MPPFile.AgileMethodologies oldAgileMethodology;

        #region Forms Controls

        /// <summary>
        /// Not initialised, so it is null until a list is assigned; calling Add on it before then
        /// throws NullReferenceException.
        /// </summary>
        List<WindowsForms.Form> Forms;

        /// <summary>
        /// activeView, lowerView and upperView are three references of the same ScreenControl type,
        /// so one control may be held by more than one of them at once. All start null.
        /// </summary>
        public Velvario.GalraLix.Screens.ScreenControl activeView;
        public Velvario.GalraLix.Screens.ScreenControl lowerView;
        public Velvario.GalraLix.Screens.ScreenControl upperView;

        /// <summary>
        /// Control fields follow. Most are private. A few are public, such as listViewShortcuts,
        /// loadingOverlay and the two ribbon checkboxes, and some are internal, such as
        /// erixContainer, erixWebView2 and StyleManager.
        /// </summary>
        private WindowsForms.ImageList imageListShortcuts;
        public Velvario.GalraLix.Utils.SoloViewBar listViewShortcuts;
        private WindowsForms.SplitContainer viewContainer;
        internal WindowsForms.Panel erixContainer;
        /// <summary>
        /// WebView2 control. Its CoreWebView2 property is null until EnsureCoreWebView2Async has
        /// completed, so work that needs the browser core must wait for that first.
        /// </summary>
        internal Microsoft.Web.WebView2.WinForms.WebView2 erixWebView2;
        public Velvario.GalraLix.src.Controls.LoadingOverlay.LoadingOverlay loadingOverlay;

        private WindowsForms.Panel focusPanel1;
        private WindowsForms.Panel focusPanel2;
        private WindowsForms.Panel upperViewPanel;
        private WindowsForms.Panel lowerViewPanel;
        private TalvaDor.HPanelDoubleBuffer panelChatWithErixRibbonExpanded;
        private WindowsForms.PictureBox pictureBoxErix;
        private WindowsForms.Label labelErix1;
        private WindowsForms.Label labelErix2;
        private WindowsForms.Label labelErixUndock;
        private WindowsForms.Label labelErixClose;
        private Velvario.GalraLix.src.Controls.ViewSelector.ViewSelector viewSelector;
        /// <summary>
        /// DotNetBar RibbonControl, resolved through the DevComponents.DotNetBar using directive.
        /// </summary>
        private RibbonControl ribbonControl;
        private RibbonTabItem ribbonTabItemTask;
        private RibbonTabItem ribbonTabItemTeam;
        private QatCustomizeItem qatCustomizeItem1;
        /// <summary>
        /// Internal and named the same as its type, so inside this class the bare name StyleManager
        /// means this field when used as a value.
        /// </summary>
        internal DevComponents.DotNetBar.StyleManager StyleManager;
        private SuperTabControl superTabBackstage;
        /// <summary>
        /// ControlContainerItem is the DotNetBar item type that hosts a Windows Forms control. It
        /// is the item through which a control, such as the chat, debug or exit button, can sit
        /// among ribbon items.
        /// </summary>
        private ControlContainerItem chatErixButtonContainer;
        private ControlContainerItem debugEnforcementButtonContainer;
        private ControlContainerItem exitQatButtonContainer;
        /// <summary>
        /// Panels and tab items pair up by name, for example ribbonPanelTask with
        /// ribbonTabItemTask. ribbonPanelFormat and ribbonPanelProject use the custom
        /// RibbonPanelTab type instead of RibbonPanel.
        /// </summary>
        private RibbonPanel ribbonPanelTask;
        private RibbonPanel ribbonPanelKanban;
        private RibbonPanel ribbonPanelScrum;
        private RibbonPanel ribbonPanelHelp;
        private RibbonPanel ribbonPanelWindow;
        private Velvario.GalraLix.src.Controls.Ribbon.RibbonPanelTab ribbonPanelFormat;
        private RibbonPanel ribbonPanelTimelineFormat;
        private RibbonPanel ribbonPanelShare;
        private RibbonPanel ribbonPanelView;
        /// <summary>
        /// The type is written relative to the enclosing Velvario.GalraLix namespace. It resolves
        /// to the same RibbonPanelTab type as ribbonPanelFormat.
        /// </summary>
        private src.Controls.Ribbon.RibbonPanelTab ribbonPanelProject;
        private RibbonPanel ribbonPanelReports;
        private RibbonPanel ribbonPanelDesign;
        private RibbonTabItem ribbonTabItemReports;
        private RibbonTabItem ribbonTabItemProject;
        private RibbonTabItem ribbonTabItemView;
        private RibbonTabItem ribbonTabItemShare;
        private RibbonTabItem ribbonTabItemFormat;
        private RibbonTabItem ribbonTabItemTimelineFormat;
        private RibbonTabItem ribbonTabItemWindow;
        private RibbonTabItem ribbonTabItemHelp;
        private RibbonTabItem ribbonTabItemScrum;
        private RibbonTabItem ribbonTabItemKanban;
        private RibbonTabItem ribbonTabItemDesign;
        private LabelX labelTimelineFormat;
        private Velvario.GalraLix.src.Controls.ChatWithErixQuickAccesBarButton chatErixButton;
        private WindowsForms.Button debugEnforcementButton;
        private Velvario.GalraLix.src.Controls.ExitQuickAccesBarButton exitQatButton;
        /// <summary>
        /// Typed as the base UserControl, so any UserControl subclass can be assigned to these host
        /// fields.
        /// </summary>
        private WindowsForms.UserControl m_userControlResourceUsageAndOtherViews;
        private WindowsForms.UserControl m_userControlTaskUsageAndOtherViews;
        private Velvario.GalraLix.src.Controls.LeftImageLockableButtonItem buttonResourceUsage;
        private Velvario.GalraLix.src.Controls.LeftImageLockableButtonItem buttonOtherResourceViews;
        private Velvario.GalraLix.src.Controls.CustomDropdownButtonUserControl otherResViewCustomUserControlWithPopover;
        private WindowsForms.UserControl m_userControlRibbonBarFormatCheckBoxes;
        private RibbonBar ribbonBarFormatCheckBoxesContainer;
        /// <summary>
        /// Public, so other classes can read or change these two checkboxes directly.
        /// </summary>
        public Velvario.GalraLix.src.Controls.RibbonCheckboxButton showOutlineNumberCheckbox;
        public Velvario.GalraLix.src.Controls.RibbonCheckboxButton showProjectSummaryCheckbox;
        /// <summary>
        /// Find and fill buttons mix two types: buttonItemFind and buttonItemFill are the popover
        /// variant, while the gallery, replace, up and down items are plain LockableButtonItem.
        /// </summary>
        private Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover buttonItemFind;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemFindFromGallery;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemReplace;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemFillUp;
        private Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover buttonItemFill;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemFillDown;
        private TalvaDor.HComboBox comboBoxTimelineFormat;
        private RibbonBar ribbonBarDesignInsert;
        private RibbonBar ribbonBarDesignReportEdit;
        private RibbonBar ribbonBarDesignPageEdit;
        /// <summary>
        /// These ribbon groups have dedicated types from Velvario.GalraLix.src.Controls.Ribbon,
        /// unlike the plain RibbonBar fields nearby.
        /// </summary>
        private Velvario.GalraLix.src.Controls.Ribbon.TaskViewsGroup ribbonBarTaskViews;
        private Velvario.GalraLix.src.Controls.Ribbon.StatusReportGroup ribbonBarReportStatus;
        private Velvario.GalraLix.src.Controls.Ribbon.ReportsProjectGroup ribbonBarReportsProject;
        private Velvario.GalraLix.src.Controls.Ribbon.ReportsViewGroup ribbonBarReportsView;
        private Velvario.GalraLix.src.Controls.Ribbon.NewVisualReportGroup ribbonBarReportsNewVisualReport;
        private Velvario.GalraLix.src.Controls.Ribbon.TeamResourceGroup ribbonBarTeamResources;
        private Velvario.GalraLix.src.Controls.Ribbon.TeamMembersGroup ribbonBarTeamMembers;
        private Velvario.GalraLix.src.Controls.Ribbon.TeamLevelingGroup ribbonBarTeamLeveling;
        private Velvario.GalraLix.src.Controls.Ribbon.MarkOnTrackGroup ribbonBarTaskMarkOnTrack;
        private Velvario.GalraLix.src.Controls.Ribbon.TaskScheduleGroup ribbonBarTaskScheduleGroup;
        private Velvario.GalraLix.src.Controls.Ribbon.TaskSelectionGroup ribbonBarTaskSelectionGroup;
        private Velvario.GalraLix.src.Controls.Ribbon.ProjectMoreGroup ribbonBarProjectMoreGroup;
        private Velvario.GalraLix.src.Controls.Ribbon.ProjectInfoGroup ribbonBarProjectInformation;
        private Velvario.GalraLix.src.Controls.Ribbon.InsertTaskGroup ribbonBarTaskInsert;
        private Velvario.GalraLix.src.Controls.Ribbon.GanttChartGroup ribbonBarTaskGanttChart;
        private Velvario.GalraLix.src.Controls.Ribbon.CopyPasteGroup ribbonBarTaskClipboard;
        private Velvario.GalraLix.src.Controls.Ribbon.FormatGroup ribbonBarFormat;
        private Velvario.GalraLix.src.Controls.Ribbon.FormatColumnsGroup ribbonBarFormatColumns;
        private Velvario.GalraLix.src.Controls.Ribbon.TeamTeamGroup ribbonBarTeamTeam;
        private Velvario.GalraLix.src.Controls.Ribbon.TimelineDisplayGroup ribbonBarTimelineDisplay;
        private Velvario.GalraLix.src.Controls.Ribbon.TimelineTaskGroup ribbonBarTimelineFormatTask;
        private Velvario.GalraLix.src.Controls.Ribbon.TimelineDateContainer ribbonBarTimelineDate;
        private Velvario.GalraLix.src.Controls.Ribbon.FormatMoreGroup ribbonBarFormatMore;
        private Velvario.GalraLix.src.Controls.Ribbon.ProjectDataGroup ribbonBarProjectDataGroup;
        /// <summary>
        /// Written with the full DevComponents.DotNetBar prefix, but it is the same RibbonBar type
        /// as the unqualified fields.
        /// </summary>
        private DevComponents.DotNetBar.RibbonBar ribbonBarTaskFont;
        private DevComponents.DotNetBar.RibbonBar ribbonBarTaskEditing;
        private Velvario.GalraLix.src.Controls.Ribbon.TaskPropertiesGroup ribbonBarTaskProperties;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanelTeam;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonTimeEntriesRibbonBar;
        private DevComponents.DotNetBar.ApplicationButton applicationButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private WindowsForms.Panel textlinesPanel;

        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemDesignInsertImage;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemDesignInsertChart;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemDesignInsertTable;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemDesignInsertTextBox;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemDesignRenameReport;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemDesignReportsOrganiser;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemDesignPageBreaks;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemDesignPageSetup;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemUndoRibbon;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemRedoRibbon;
        private RibbonBar ribbonBarProjectInsert;
        private RibbonBar ribbonBarProjectZoom;
        private RibbonBar ribbonBarBaseline;
        private RibbonBar ribbonBarProjectRestrict;
        /// <summary>
        /// Filter, group and table use the popover button type.
        /// </summary>
        private Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover buttonItemFilter;
        private Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover buttonItemGroup;
        private Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover buttonItemTable;
        private RibbonBar ribbonBarResourceViews;
        private RibbonBar ribbonBarView;
        private RibbonBar ribbonBarTimeEntries;
        private Velvario.GalraLix.src.Controls.Ribbon.ViewAgileGroup ribbonViewAgileGroup;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemGanttChart;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemTeamPlanner;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemResourceSheet;
        private RibbonBar ribbonBarShareShare;
        private RibbonBar ribbonBarFormatGanttChartStyle;
        private RibbonBar ribbonBarTimelineFormatStyles;
        private RibbonBar ribbonBarTimelineFormatFont;
        private RibbonBar ribbonBarTimelineFormatDate;
        private RibbonBar ribbonBarTimelineFormatExistingTask;
        private RibbonBar ribbonBarTimelineFormatShare;
        private RibbonBar ribbonBarHelp;
        /// <summary>
        /// The help tab buttons use RibbonButtonItem rather than LockableButtonItem.
        /// </summary>
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonItemHelp;
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonItemRegister;
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonItemAbout;
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonItemTraining;
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonItemErix;
        private RibbonBar ribbonBarScrum;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemPlanning;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemSprintPlanningBoard;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemSprintPlanningSheet;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemSprint;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemCurrentSprintBoard;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemCurrentSprintSheet;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemManage;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemScrumAll;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemScrumAgile;
        private RibbonBar ribbonBarKanban;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemBacklog;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemBacklogBoard;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemBacklogSheet;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemKanbanAll;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemKanbanAgile;
        private RibbonBar ribbonBarWindow;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemSplit;
        /// <summary>
        /// buttonItemRemoveSplit is a RibbonButtonItem, while buttonItemSplit next to it is a
        /// LockableButtonItem.
        /// </summary>
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonItemRemoveSplit;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemFullScreen;
        /// <summary>
        /// Separate DotNetBar Command objects, one for entering full screen and one for leaving it.
        /// buttonItemFullScreenExit is a plain ButtonItem rather than a lockable one.
        /// </summary>
        private DevComponents.DotNetBar.Command commandFullScreen;
        private DevComponents.DotNetBar.Command commandFullScreenExit;
        private DevComponents.DotNetBar.ButtonItem buttonItemFullScreenExit;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemViewBar;
        private Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover buttonItemOutline;
        private Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover buttonItemSort;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerSortTask;
        /// <summary>
        /// The task sort gallery has items for start, finish, priority, cost and ID plus a "by"
        /// item; the resource gallery below has cost, name and ID plus its own "by" item.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItemSortTaskStart;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortTaskFinish;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortTaskPriority;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortTaskCost;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortTaskID;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortTaskBy;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerSortResource;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortResourceCost;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortResourceName;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortResourceID;
        private DevComponents.DotNetBar.ButtonItem buttonItemSortResourceBy;
        private DevComponents.DotNetBar.GalleryGroup galleryGroupBuiltIn;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerOutline;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineShow;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineExpand;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineCollapse;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineExpandAll;
        /// <summary>
        /// Nine outline-level buttons, Level1 to Level9, are declared between Expand All and Hide.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineLevel1;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineLevel2;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineLevel3;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineLevel4;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineLevel5;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineLevel6;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineLevel7;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineLevel8;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineLevel9;
        private DevComponents.DotNetBar.ButtonItem buttonItemOutlineHide;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerFilterTask;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerFilterResource;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerGroupTask;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerTableTask;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerGroupResource;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerTableResource;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerZoom;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerFindAndReplace;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerFill;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerPlanning;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerSprint;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerBacklog;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerCopyTimeline;
        private DevComponents.DotNetBar.GalleryGroup galleryGroupCustom;
        /// <summary>
        /// Built-in and custom lists each get a LabelItem heading and an ItemContainer. There are
        /// seven view kinds: Gantt Chart, Task Usage, Network Diagram, Calendar, Team Planner,
        /// Resource Usage and Resource Sheet.
        /// </summary>
        private DevComponents.DotNetBar.ItemContainer itemContainerGanttChartBuiltin;
        private DevComponents.DotNetBar.LabelItem labelItemGanttChartBuiltin;
        private DevComponents.DotNetBar.LabelItem labelItemGanttChartCustom;
        private DevComponents.DotNetBar.ItemContainer itemContainerGanttChartCustom;
        private DevComponents.DotNetBar.LabelItem labelItemTaskUsageCustom;
        private DevComponents.DotNetBar.ItemContainer itemContainerTaskUsageCustom;
        private DevComponents.DotNetBar.LabelItem labelItemTaskUsageBuiltin;
        private DevComponents.DotNetBar.ItemContainer itemContainerTaskUsageBuiltin;
        private DevComponents.DotNetBar.LabelItem labelItemNetworkDiagramCustom;
        private DevComponents.DotNetBar.ItemContainer itemContainerNetworkDiagramCustom;
        private DevComponents.DotNetBar.LabelItem labelItemNetworkDiagramBuiltin;
        private DevComponents.DotNetBar.ItemContainer itemContainerNetworkDiagramBuiltin;
        private DevComponents.DotNetBar.LabelItem labelItemCalendarCustom;
        private DevComponents.DotNetBar.ItemContainer itemContainerCalendarCustom;
        private DevComponents.DotNetBar.LabelItem labelItemCalendarBuiltin;
        private DevComponents.DotNetBar.ItemContainer itemContainerCalendarBuiltin;
        private DevComponents.DotNetBar.LabelItem labelItemTeamPlannerCustom;
        private DevComponents.DotNetBar.ItemContainer itemContainerTeamPlannerCustom;
        private DevComponents.DotNetBar.LabelItem labelItemTeamPlannerBuiltin;
        private DevComponents.DotNetBar.ItemContainer itemContainerTeamPlannerBuiltin;
        private DevComponents.DotNetBar.LabelItem labelItemResourceUsageCustom;
        private DevComponents.DotNetBar.ItemContainer itemContainerResourceUsageCustom;
        private DevComponents.DotNetBar.LabelItem labelItemResourceUsageBuiltin;
        private DevComponents.DotNetBar.ItemContainer itemContainerResourceUsageBuiltin;
        private DevComponents.DotNetBar.LabelItem labelItemResourceSheetCustom;
        private DevComponents.DotNetBar.ItemContainer itemContainerResourceSheetCustom;
        private DevComponents.DotNetBar.LabelItem labelItemResourceSheetBuiltin;
        private DevComponents.DotNetBar.ItemContainer itemContainerResourceSheetBuiltin;
        private WindowsForms.ImageList imageListRibbonView;
        private DevComponents.DotNetBar.ItemContainer itemContainerViewsTaskCustom;
        private DevComponents.DotNetBar.ItemContainer itemContainerViewsTaskBuiltin;
        private Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover otherResourceViewsPopverContainerButton;
        /// <summary>
        /// Despite the buttonItem prefix, this field's type is GalleryContainer.
        /// </summary>
        private DevComponents.DotNetBar.GalleryContainer buttonItemViewsResourceGallery;
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonViewsResourceForm;
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonrViewsResourceGraph;
        private DevComponents.DotNetBar.LabelItem labelItemViewsResourceCustom;
        private DevComponents.DotNetBar.ItemContainer itemContainerViewsResourceCustom;
        private DevComponents.DotNetBar.LabelItem labelItemViewsResourceBuiltin;
        private DevComponents.DotNetBar.ItemContainer itemContainerViewsResourceBuiltin;
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonItemMoreViews;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemZoom;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemZoomFromGallery;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemZoomIn;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemZoomOut;
        /// <summary>
        /// ImageLists for the individual ribbon tabs.
        /// </summary>
        private WindowsForms.ImageList imageListRibbonProject;
        private WindowsForms.ImageList imageListRibbonHelp;
        private WindowsForms.ImageList imageListRibbonWindow;
        private WindowsForms.ImageList imageListRibbonFormat;
        private WindowsForms.ImageList imageListRibbonScrum;
        private WindowsForms.ImageList imageListRibbonKanban;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemProjectsLinks;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemExportExcel;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemExportXML;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemExportDashboard;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemEmail;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemEmailLink;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemShareLink;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemTaskUpdate;
        private WindowsForms.ImageList imageListRibbonShare;
        private WindowsForms.ImageList imageListRibbonReport;
        /// <summary>
        /// imageListRibbonTeam is the only public ImageList among the form's ImageList fields.
        /// </summary>
        public WindowsForms.ImageList imageListRibbonTeam;
        private WindowsForms.ImageList imageListRibbonTask;
        private WindowsForms.ImageList imageListRibbonDesign;
        /// <summary>
        /// Status bar fields: a DotNetBar Bar, a LabelItem and a ProgressBarItem.
        /// </summary>
        private DevComponents.DotNetBar.Bar barStatus;
        private DevComponents.DotNetBar.LabelItem labelStatus;
        private DevComponents.DotNetBar.ProgressBarItem progressBarStatus;
        /// <summary>
        /// The campaign, trial, read-only, share and invite bars each have a matching
        /// m_...BeforeCollaboration flag further down. shareBar and inviteTeamMemberBar are
        /// DotNetBar WarningBox controls, while trialBar and readOnlyBar use the custom WarningBar.
        /// </summary>
        private Velvario.GalraLix.src.Controls.Campaigns.CampaignBar campaignBar;
        private Velvario.GalraLix.src.Controls.WarningBar trialBar;
        private Velvario.GalraLix.src.Controls.WarningBar readOnlyBar;
        private DevComponents.DotNetBar.Controls.WarningBox shareBar;
        private DevComponents.DotNetBar.Controls.WarningBox inviteTeamMemberBar;
        /// <summary>
        /// The Erix notification bar has no BeforeCollaboration flag.
        /// </summary>
        private Velvario.GalraLix.src.Controls.Erix.ErixNotificationBar erixNotificationBar;
        private Velvario.GalraLix.Controls.Collaborative.TaskUpdateEditBar taskUpdateEditBar;
        private Velvario.GalraLix.Controls.Collaborative.CollaborativeInfoControl collaborationInfo;
        private C1.Win.TouchToolKit.C1Magnify c1Magnify1;
        private C1.Win.TouchToolKit.C1ApplicationZoom c1ApplicationZoom1;
        private DevComponents.DotNetBar.LabelItem labelItemSeparator1;
        private DevComponents.DotNetBar.LabelItem labelItemSeparator2;
        /// <summary>
        /// Export commands appear twice. Here they are ribbon LockableButtonItems; the backstage
        /// export tab below repeats PDF, MPP, Excel, XML, PowerPoint, image and dashboard as
        /// ButtonX and LabelX pairs. Calendar export has no backstage pair.
        /// </summary>
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemExport;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemExportPDF;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemExportCalendar;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemExportMPP;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemExportPowerPoint;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemExportImage;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerExport;
        /// <summary>
        /// Two separate FontController instances, one for the main views and one for the timeline
        /// format tab.
        /// </summary>
        private Velvario.GalraLix.src.Controls.FontController.FontController fontController;
        private Velvario.GalraLix.src.Controls.FontController.FontController fontControllerTimeline;
        /// <summary>
        /// Undo and redo exist in three forms: buttonItemUndo and buttonItemRedo, the quick-access
        /// buttonItemQatUndo and buttonItemQatRedo, and the lockable buttonItemUndoRibbon and
        /// buttonItemRedoRibbon.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItemUndo;
        private DevComponents.DotNetBar.ButtonItem buttonItemQatUndo;
        private DevComponents.DotNetBar.ButtonItem buttonItemQatRedo;
        private DevComponents.DotNetBar.ButtonItem buttonItemQatSave;
        private Velvario.GalraLix.src.Controls.QuickAccessToolbarViewsComboBox qatViewsComboBox;
        /// <summary>
        /// The "tell me" search has a custom combobox, a text box, a host UserControl with its
        /// ControlContainerItem, and a ribbon button further down.
        /// </summary>
        private Velvario.GalraLix.src.Controls.TellMeCustomCombobox tellMeControlCombobox;
        private Velvario.GalraLix.src.Controls.TellMeTextBox tellMeTextBox;
        private DevComponents.DotNetBar.ButtonItem buttonItemRedo;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemFont;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemTimeLineFormatCopy;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemCopyVisible;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemCopyTimelineFullSize;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemCopyFullSize;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemTimeLineFormatTextStyle;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemTimeLineFormatRemove;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemTimeLineFormatShare;
        /// <summary>
        /// Despite its name, this field's type is GalleryContainer.
        /// </summary>
        private DevComponents.DotNetBar.GalleryContainer buttonColorGallery;
        private Velvario.GalraLix.src.Controls.RibbonButtonItem buttonItemLanguage;
        /// <summary>
        /// Backstage tabs pair a SuperTabItem with a panel field. Most panels use
        /// SuperTabItemWithPurchaseView, while Account and Open use the plain SuperTabControlPanel.
        /// Close, Options, Billing, Save and UpgradeToBusiness have no panel field.
        /// </summary>
        private Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView superTabControlPanelExport;
        private Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView superTabControlPanelImport;
        private LabelX labelXExportDashboard;
        private ButtonX buttonXExportDashboard;
        private LabelX labelXExportImage;
        private ButtonX buttonXExportImage;
        private LabelX labelXExportPowerPoint;
        private ButtonX buttonXExportPowerPoint;
        private LabelX labelXExportExcel;
        private ButtonX buttonXExportExcel;
        private LabelX labelXExportXML;
        private ButtonX buttonXExportXML;
        private LabelX labelXExportMPP;
        private ButtonX buttonXExportMPP;
        private LabelX exportTitleLabel;
        private LabelX labelXExportPDF;
        private ButtonX buttonXExportPDF;
        private SuperTabItem superTabItemExport;
        private SuperTabItem superTabItemImport;
        private SuperTabControlPanel superTabControlPanelAccount;
        private LabelX labelXAccountTab;
        private SuperTabItem superTabItemAccount;
        private SuperTabItem superTabItemBilling;
        private Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView superTabControlPanelShare;
        private LabelX labelXEmail;
        private ButtonX buttonXEmail;
        private LabelX labelXEmailLink;
        private ButtonX buttonXEmailLink;
        private LabelX labelXShareLink;
        private ButtonX buttonXShareLink;
        private LabelX labelXShareTab;
        private SuperTabItem superTabItemShare;
        private Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView superTabControlPanelPrint;
        private LabelX labelXPrint;
        private ButtonX buttonXPrint;
        private LabelX labelXPrintPreview;
        private ButtonX buttonXPrintPreview;
        private LabelX labelXPageSetup;
        private ButtonX buttonXPageSetup;
        private LabelX labelXPrintTab;
        private SuperTabItem superTabItemPrint;
        private Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView superTabControlPanelSaveAs;
        private WindowsForms.Panel otherLocationsPanel;
        private ButtonX buttonXSaveComputer;
        private LabelX labelXSaveAsTab;
        private SuperTabItem superTabItemSaveAs;
        /// <summary>
        /// One save button per cloud service that has a consumer field near the top: Project
        /// Online, Google Drive, Dropbox, OneDrive, Box, SharePoint, Drive365 and BaseCamp.
        /// </summary>
        private ButtonX buttonXSaveProjectOnline;
        private ButtonX buttonXSaveGoogleDrive;
        private ButtonX buttonXSaveDropbox;
        private ButtonX buttonXSaveOneDrive;
        private ButtonX buttonXSaveBox;
        private ButtonX buttonXSaveSharePoint;
        private ButtonX buttonXSaveDrive365;
        private ButtonX buttonXSaveBaseCamp;
        private SuperTabItem superTabItemSave;
        private SuperTabControlPanel superTabControlPanelOpen;
        private WindowsForms.Panel panelOpenRecent;
        private Velvario.GalraLix.src.Controls.SaveThisProject.RecentFoldersControl recentFoldersControl;
        private ButtonX otherLocationsButton;
        private ButtonX otherLocationsTextButton;
        private WindowsForms.Panel panelOpenProjectServerOrOnline;
        private WindowsForms.Panel panelOpenSharepointServerOrOnline;
        /// <summary>
        /// The open buttons follow the same service list as the save buttons, plus computer, sample
        /// file, URL, recent and unsaved entries.
        /// </summary>
        private ButtonX buttonXOpenGoogleDrive;
        private ButtonX buttonXOpenDrive365;
        private ButtonX buttonXOpenBaseCamp;
        private ButtonX buttonXOpenDropbox;
        private ButtonX buttonXOpenOneDrive;
        private ButtonX buttonXOpenBox;
        private ButtonX buttonXOpenSharePoint;
        private ButtonX buttonXOpenComputer;
        private ButtonX buttonXOpenSampleMPP;
        private LabelX labelXOpenTab;
        private SuperTabItem superTabItemOpen;
        private SuperTabItem superTabItemClose;
        private SuperTabItem superTabItemOptions;
        private ButtonX buttonXOpenRecent;
        private ButtonX buttonXOpenProjectServerOrOnline;
        private ButtonX buttonXOpenURL;
        /// <summary>
        /// Ten recent-file buttons, declared from buttonXOpen10 down to buttonXOpen1.
        /// </summary>
        private ButtonX buttonXOpen10;
        private ButtonX buttonXOpen9;
        private ButtonX buttonXOpen8;
        private ButtonX buttonXOpen7;
        private ButtonX buttonXOpen6;
        private ButtonX buttonXOpen5;
        private ButtonX buttonXOpen4;
        private ButtonX buttonXOpen3;
        private ButtonX buttonXOpen2;
        private ButtonX buttonXOpen1;
        private LabelX labelXRecentTab;
        private LabelX labelXProjectServerOrOnline;
        private LabelX labelXProjectSettings;
        private ButtonX buttonXProjectSettings;
        private LabelX labelXProjectOnline;
        private ButtonX buttonXProjectOnline;
        private LabelX labelXSharepointServerOrOnline;
        private LabelX labelXSharepointSettings;
        private ButtonX buttonXSharepointSettings;
        private LabelX labelXSharepointOnline;
        private ButtonX buttonXSharepointOnline;
        private Velvario.GalraLix.Controls.ProjectTemplates.NewTabControl newTabControl;
        private Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView superTabControlPanelNew;
        private SuperTabItem superTabItemNew;
        private SuperTabItem superTabItemHome;
        private Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView superTabControlPanelInfo;
        private Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView superTabControlPanelHome;
        private LabelX labelXHomeTab;
        /// <summary>
        /// Home tab entries come as ButtonX and LabelX pairs, one pair per destination.
        /// </summary>
        private ButtonX buttonXHomeProjects;
        private LabelX labelXHomeProjects;
        private ButtonX buttonXHomeTeam;
        private LabelX labelXHomeTeam;
        private ButtonX buttonXHomeDashBoard;
        private LabelX labelXHomeDashBoard;
        private ButtonX buttonXHomeAccount;
        private LabelX labelXHomeAccount;
        private ButtonX buttonXHomeMyTasks;
        private LabelX labelXHomeMyTasks;
        private ButtonX buttonXHomePortfolios;
        private LabelX labelXHomePortfolios;
        private ButtonX buttonXHomeEnterpriseReports;
        private LabelX labelXHomeEnterpriseReports;
        private LabelX labelXInfoTab;
        private LabelX labelXInfoTabProjectStatus;
        private ButtonX buttonXInfoProjectInfo;
        private ButtonX buttonXInfoProjectGoals;
        private ButtonX buttonXInfoProjectStatusReport;
        private LabelX labelXInfoProjectInfo;
        private LabelX labelXInfoProjectGoals;
        private LabelX labelXInfoProjectStatusReport;
        private ButtonX buttonXInfoProjectStatistics;
        private LabelX labelXInfoProjectStatistics;
        private ButtonX buttonXInfoProjectActivity;
        private LabelX labelXInfoProjectActivity;
        private ButtonX buttonXInfoProjectOptions;
        private LabelX labelXInfoProjectOptions;
        private SuperTabItem superTabItemInfo;
        /// <summary>
        /// Baseline buttons: set, set from the gallery and clear, sharing galleryContainerBaseline.
        /// </summary>
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemBaselineSet;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemBaselineSetFromGallery;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerBaseline;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemBaselineClear;
        private ButtonX buttonXHomeTimeEntries;
        private LabelX labelXHomeTimeEntries;
        /// <summary>
        /// Two gallery groups, each with twelve numbered style buttons. The presentation buttons
        /// are declared as 1, 4, 5, 2, 3, then 6 to 12, so declaration order does not follow the
        /// number.
        /// </summary>
        private DevComponents.DotNetBar.GalleryGroup PresentationStyles;
        private DevComponents.DotNetBar.GalleryGroup SchedulingStyles;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton1;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton2;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton3;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton4;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton5;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton6;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton7;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton8;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton9;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton10;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton11;
        private DevComponents.DotNetBar.ButtonItem schedulingStylesButton12;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton1;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton4;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton5;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton2;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton3;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton6;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton7;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton8;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton9;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton10;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton11;
        private DevComponents.DotNetBar.ButtonItem presentationStylesButton12;
        private WindowsForms.ImageList imageListGanttChartStyles;
        private ButtonX buttonXOpenUnsaved;
        private ButtonX buttonXHomeNewProject;
        private ButtonX buttonXHomeNewFromTemplate;
        private ButtonX buttonXHomeNewUsingGlobalSettings;
        /// <summary>
        /// buttonXUPSEmail is a control, so it reaches the ribbon through buttonXUPSEmailContainer.
        /// The manage, team members, my tasks and sign-out entries are ordinary ButtonItems.
        /// </summary>
        private ButtonX buttonXUPSEmail;
        private ControlContainerItem buttonXUPSEmailContainer;
        private DevComponents.DotNetBar.ButtonItem buttonItemUPSManage;
        private DevComponents.DotNetBar.ButtonItem buttonItemUPSTeamMembers;
        private DevComponents.DotNetBar.ButtonItem buttonItemUPSMyTasks;
        private DevComponents.DotNetBar.ButtonItem buttonItemUPSSignout;
        private Velvario.GalraLix.src.Controls.RegisterControl registerControl1;
        private Velvario.GalraLix.src.Controls.AccountControl accountControl;
        /// <summary>
        /// Standard WinForms component container. Components created against it can be disposed
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LabelX importTitleLabel;
        private WindowsForms.Panel exportPanel;
        private WindowsForms.Panel importPanel;
        /// <summary>
        /// Import sources are Excel, SmartSheet, XML, XMind and MindManager, each a ButtonX with a
        /// LabelX.
        /// </summary>
        private ButtonX importFromExcelButton;
        private LabelX importFromExcelLabel;
        private ButtonX importFromSmartSheetButton;
        private LabelX importFromSmartSheetLabel;
        private ButtonX importFromXmlButton;
        private LabelX importFromXmlLabel;
        private ButtonX importFromXMindButton;
        private LabelX importFromXMindLabel;
        private ButtonX importFromMindManagerButton;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemProtectPlan;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemSubproject;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerSubproject;
        private DevComponents.DotNetBar.GalleryContainer galleryContainerProtectPlan;
        /// <summary>
        /// Subproject sources are the computer and Drive365, both lockable buttons in
        /// galleryContainerSubproject.
        /// </summary>
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemSubprojectComputer;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemSubprojectDrive365;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemAddMember;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemManageAccount;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemImportTeam;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemManageTeam;
        private RibbonBar ribbonBarProjectUpdateProject;
        private RibbonBar ribbonBarProjectInfo;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemMoveProject;
        private WindowsForms.UserControl tellMeUserControl;
        private ControlContainerItem tellMeUserControlContainer;
        private Velvario.GalraLix.src.Controls.TellMeRibbonButton tellMeRibbonButton;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemUpdateProject;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemProtectEditing;
        private Velvario.GalraLix.src.Controls.LockableButtonItem buttonItemAllowEditFields;
        private LabelX importFromMindManagerLabel;
        /// <summary>
        /// The two ad controls are internal, so other classes in the assembly can reach them.
        /// </summary>
        internal Velvario.GalraLix.src.Controls.Ads.BottomRightAd bottomRightAd;
        internal Velvario.GalraLix.src.Controls.Ads.ChatWithErixAd chatWithErixAd;

        #endregion

        /// <summary>
        /// One Random per form, created with it and reused. Successive draws therefore come from
        /// one sequence, instead of from new instances made close together, which on .NET Framework
        /// can share a time-based seed and repeat values.
        /// </summary>
        private Random inviteOrShareBarsRnd = new Random();

        /// <summary>
        /// Snapshots of the five bars' visibility, one flag per bar named in it: trial, read-only,
        /// share, invite team member and campaign. All start false until something records the
        /// bars' state.
        /// </summary>
        private bool m_TrialBarVisibileBeforeCollaboration;
        private bool m_ReadOnlyBarVisibileBeforeCollaboration;
        private bool m_ShareBarVisibileBeforeCollaboration;
        private bool m_InviteTeamMemberBarVisibileBeforeCollaboration;
        private bool m_CampaignBarVisibileBeforeCollaboration;
        /// <summary>
        /// Defaults to 0f until assigned, so multiplying by it before then gives 0 and dividing by
        /// it gives infinity or NaN.
        /// </summary>
        public float ScalingFactor;
        public bool IsOnboardingExperienceOn;
        public bool UserSavedInDrive365;
        public bool UserSharedProject;
        /// <summary>
        /// Public floating panels and a column tooltip; each is null until created.
        /// </summary>
        public Velvario.GalraLix.Controls.WorkSchedule.TeamMemberWorkScheduleFloatingPanel teamMemberWorkScheduleFloatingPanel;
        public Velvario.GalraLix.src.Screens.Common.ColumnTooltip columnTooltip1;
        public Velvario.GalraLix.Controls.Subprojects.RefreshSubprojectFloatingPanel refreshSubprojectFloatingPanel;

        /// <summary>
        /// Until assigned, the last check time is DateTime.MinValue, the updater Task is null and
        /// the interval is 0 seconds.
        /// </summary>
        private DateTime subprojectsLastCheckTime;
        private System.Threading.Tasks.Task subprojectsUpdater;
        private int refreshSubprojectsIntervalInSeconds;
        /// <summary>
        /// ArrayList from ValdeTra.Support.Collections; not initialised, so null until assigned.
        /// </summary>
        private ValdeTra.Support.Collections.ArrayList checkedOut;
        /// <summary>
        /// All false until set. SwitchSubproject, SwitchSort and FillTasks are public;
        /// m_SwitchFill, ResetDefaultFilter, RefreshView and OutlookTasksAdded are private.
        /// </summary>
        private bool m_SwitchFill;
        public bool SwitchSubproject;
        public bool SwitchSort;
        private bool ResetDefaultFilter;
        public bool FillTasks;
        private bool RefreshView;
        private bool OutlookTasksAdded;
        /// <summary>
        /// A public delegate field, not an event, so any code holding the form can overwrite or
        /// invoke it. It starts null, and invoking it while null throws, so callers use ?.Invoke or
        /// check it first.
        /// </summary>
        public Action ApplicationChangedView;
        private Velvario.GalraLix.src.Controls.Subscriptions.PurchaseControl _purchaseCompleteEditorControl;
        private Velvario.GalraLix.Controls.Subscriptions.TransparentControl _transparentControl;
        private string msgGroup;
        private bool enableAssignments;
        public bool IsErixAiHeader;
        /// <summary>
        /// Starts at 0 until assigned.
        /// </summary>
        private int _showErixAfterCreateLimitRemaining;
        private bool _changesWereMade;
        /// <summary>
        /// Project health result; null until a check result is stored.
        /// </summary>
        private ValdeTra.src.support.ProjectHealth.ProjectHealthCheckResult _projectHealthResult;
        private Velvario.GalraLix.src.Utils.ErixAiGuidanceHelper idleUserGuidanceHelper;
        /// <summary>
        /// Public DateTime, separate from LastUserInteraction above; DateTime.MinValue until
        /// assigned.
        /// </summary>
        public DateTime lastUserActivity;
        /// <summary>
        /// _erixIsOpen and _erixDialog are separate fields, so the flag is not derived from whether
        /// the dialog reference is null.
        /// </summary>
        private bool _erixIsOpen;
        private Velvario.GalraLix.src.Forms.ErixDialog _erixDialog;
        /// <summary>
        /// The hook list and the pending Task both start null; awaiting a null Task throws, so the
        /// field must be checked first.
        /// </summary>
        public List<UPSClient_PCL.src.Models.AIStatusReportHookType> AIStatusReportHookTypes;
        public System.Threading.Tasks.Task PendingAIHooksTask;
        private bool dontShowAfterAppStarted;
        public bool AllowLastSave;
        /// <summary>
        /// Two private heights and a public IsFullScreen flag, all zero or false until set.
        /// </summary>
        private int fullScreenInitialHeight;
        private int fullScreenMinimizedHeight;
        public bool IsFullScreen;
        private SuperTabItem superTabItemUpgradeToBusiness;
        /// <summary>
        /// Two flags for opening from a template or a sample; both false until set.
        /// </summary>
        private bool openMppFromTemplate;
        private bool openMppFromSample;
        public bool IsExpiredSubscriptionForDrive365;
        private bool showSaveAs;
        /// <summary>
        /// DialogResult defaults to DialogResult.None until a dialog result is stored.
        /// </summary>
        private WindowsForms.DialogResult saveDialogResult;

        #region Ribbon related

        /// <summary>
        /// Not initialised, so null until assigned. A HashSet&lt;string&gt; with the default
        /// comparer is ordinal and case-sensitive, so "A" and "a" count as different entries.
        /// </summary>
        private HashSet<string> mnemonics;
        private bool FileFromRecent;
        /// <summary>
        /// Starting ribbon width and export panel location. Drawing.Point goes through the Drawing
        /// alias for System.Drawing.
        /// </summary>
        private int _ribbonInitialSizeWidth;
        private Drawing.Point _initialExportPanelLocation;

        /// <summary>
        /// Size is a struct, so each field stores its own copy of the size, unlike the BaseItem
        /// lists below. Until assigned, each one is Size.Empty (0 by 0).
        /// </summary>
        Size _ribbonBarTaskClipboardInitialSize;
        Size _ribbonBarTaskFontInitialSize;
        Size _ribbonBarTaskMarkOnTrackInitialSize;
        Size _ribbonBarTaskInsertInitialSize;
        Size _ribbonBarTaskPropertiesInitialSize;
        Size _ribbonBarTaskEditingInitialSize;

        /// <summary>
        /// Team tab sizes for team, editing and properties.
        /// </summary>
        Size _ribbonBarTeamTeamInitialSize;
        Size _ribbonBarTeamEditingInitialSize;
        Size _ribbonBarTeamPropertiesInitialSize;

        Size _ribbonBarTimeEntriesInitialSize;

        Size _ribbonBarProjectInsertInitialSize;
        Size _ribbonBarProjectZoomInitialSize;
        Size _ribbonBarProjectRestrictInitialSize;

        Size _ribbonBarViewInitialSize;
        Size _ribbonBarTaskViewsInitialSize;
        Size _ribbonBarResourceViewsInitialSize;

        Size _ribbonBarShareShareInitialSize;

        Size _ribbonBarFormatColumnsInitialSize;
        Size _ribbonBarFormatInitialSize;
        Size _ribbonBarFormatMoreInitialSize;
        Size _ribbonBarFormatGanttChartStyleInitialSize;

        Size _ribbonBarReportsNewVisualReportInitialSize;
        Size _ribbonBarReportsProjectInitialSize;
        Size _ribbonBarReportsViewInitialSize;

        /// <summary>
        /// The design bars' fields end in Size rather than InitialSize, but they are the same kind
        /// of Size field.
        /// </summary>
        Size _ribbonBarDesignInsertSize;
        Size _ribbonBarDesignReportEditSize;
        Size _ribbonBarDesignPageEditSize;

        Size _ribbonBarWindowInitialSize;
        Size _ribbonBarHelpInitialSize;
        Size _ribbonBarKanbanInitialSize;
        Size _ribbonBarScrumInitialSize;

        /// <summary>
        /// Maps each ButtonX reference to a Point. Point is a struct, so later moving a button
        /// doesn't change the stored value. Null until assigned.
        /// </summary>
        Dictionary<ButtonX, Drawing.Point> _openSaveButtonsLocation;

        /// <summary>
        /// They hold references to the ribbon items, not copies,
        /// so any later change to an item's text, visibility or parent also shows through the list.
        /// </summary>
        List<BaseItem> _ribbonBarTaskGanttChartInitialItems = new List<BaseItem>();
        /// <summary>
        /// Each list is created empty with the form, so Add and Clear work without a null check.
        /// List&lt;T&gt; accepts duplicates, so adding the same item twice keeps both entries.
        /// </summary>
        List<BaseItem> _ribbonBarTaskClipboardInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTaskScheduleInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTaskFontInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTaskInsertInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTaskPropertiesInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTaskEditingInitialItems = new List<BaseItem>();

        /// <summary>
        /// Resource assignment, insert, editing and properties lists, also created empty.
        /// </summary>
        List<BaseItem> _ribbonBarResourceAssignmentsInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarResourceInsertInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarResourceEditingInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarResourcePropertiesInitialItems = new List<BaseItem>();

        List<BaseItem> _ribbonBarTimeEntriesInitialItems = new List<BaseItem>();

        List<BaseItem> _ribbonBarProjectInsertInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarProjectZoomInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarProjectRestrictInitialItems = new List<BaseItem>();

        List<BaseItem> _ribbonBarViewInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTaskViewsInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarResourceViewsInitialItems = new List<BaseItem>();

        /// <summary>
        /// Share and timeline-format lists drop the Initial suffix but are the same kind of list,
        /// created empty.
        /// </summary>
        List<BaseItem> _ribbonBarShareShareItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarShareExportItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarShareCollaborateItems = new List<BaseItem>();

        List<BaseItem> _ribbonBarFormatColumnsItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarFormatInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarFormatMoreInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarFormatGanttChartStyleInitialItems = new List<BaseItem>();

        List<BaseItem> _ribbonBarTimelineFormatStylesItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTimelineFormatFontItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTimelineFormatDateItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTimelineFormatExistingTaskItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTimelineFormatTaskItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarTimelineFormatShareItems = new List<BaseItem>();

        List<BaseItem> _ribbonBarWindowInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarHelpInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarKanbanInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarScrumInitialItems = new List<BaseItem>();

        List<BaseItem> _ribbonBarDesignInsertInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarDesignReportEditInitialItems = new List<BaseItem>();
        List<BaseItem> _ribbonBarDesignPageEditInitialItems = new List<BaseItem>();

        private CurrentUI _currentUI;
        /// <summary>
        /// ButtonX arrays for the open and save buttons; null until assigned.
        /// </summary>
        private ButtonX[] _openButtons;
        private ButtonX[] _saveButtons;

        #endregion

        /// <summary>
        /// The protocol flag and the pending custom-protocol URL are separate fields; the URL is
        /// null until set.
        /// </summary>
        private bool OpenFromProtocol;
        private string _pendingCustomProtocolUrl;
        /// <summary>
        /// Public trial flags; both false until set.
        /// </summary>
        public bool Start30DayTrialIsUpgradeBusiness;
        public bool Start30DayTrialIsExpired;

        /// <summary>
        /// Three private flags, set to false explicitly, which matches the default.
        /// </summary>
        private bool showTrialSession = false;
        private bool showReadOnlyBar = false;
        private bool showShareBar = false;

        /// <summary>
        /// Private flag for creating a project from an organisation template; starts false.
        /// </summary>
        private bool newFromOrganizationTemplate = false;

        /// <summary>
        /// P/Invoke to wininet's InternetSetCookieEx, private to this class. No CharSet is given,
        /// so the default Ansi marshalling applies and the runtime binds to the ANSI export.
        /// dwFlags is passed as an int and the result comes back typed as InternetCookieState.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetSetCookieEx")]
        private static extern InternetCookieState InternetSetCookieEx(string lpszURL, string lpszCookieName, string lpszCookieData, int dwFlags, int dwReserved);
    }
}
