namespace Velvario.GalraLix
{
    partial class MainSolo
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the window's controls and lays them out. Texts come from SetRibbonLanguage at start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonBarTaskGanttChart = new Velvario.GalraLix.src.Controls.Ribbon.GanttChartGroup();
            this.ribbonBarTaskClipboard = new Velvario.GalraLix.src.Controls.Ribbon.CopyPasteGroup();
            this.fontController = new Velvario.GalraLix.src.Controls.FontController.FontController();
            this.controlContainerItemTaskFont = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonBarTaskFont = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarTaskScheduleGroup = new Velvario.GalraLix.src.Controls.Ribbon.TaskScheduleGroup();
            this.ribbonBarTaskMarkOnTrack = new Velvario.GalraLix.src.Controls.Ribbon.MarkOnTrackGroup();
            this.ribbonBarTaskInsert = new Velvario.GalraLix.src.Controls.Ribbon.InsertTaskGroup();
            this.ribbonBarTaskProperties = new Velvario.GalraLix.src.Controls.Ribbon.TaskPropertiesGroup();
            this.ribbonBarTaskSelectionGroup = new Velvario.GalraLix.src.Controls.Ribbon.TaskSelectionGroup();
            this.buttonItemFindFromGallery = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemReplace = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.galleryContainerFindAndReplace = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemFillDown = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemFillUp = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.galleryContainerFill = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemFind = new Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover();
            this.buttonItemFill = new Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover();
            this.buttonItemUndoRibbon = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemRedoRibbon = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarTaskEditing = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarTeamTeam = new Velvario.GalraLix.src.Controls.Ribbon.TeamTeamGroup();
            this.ribbonBarTeamMembers = new Velvario.GalraLix.src.Controls.Ribbon.TeamMembersGroup();
            this.ribbonBarTeamResources = new Velvario.GalraLix.src.Controls.Ribbon.TeamResourceGroup();
            this.ribbonBarTeamLeveling = new Velvario.GalraLix.src.Controls.Ribbon.TeamLevelingGroup();
            this.buttonTimeEntriesRibbonBar = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarTimeEntries = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemSubprojectComputer = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemSubprojectDrive365 = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.galleryContainerSubproject = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemSubproject = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemProjectsLinks = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarProjectInsert = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarProjectInformation = new Velvario.GalraLix.src.Controls.Ribbon.ProjectInfoGroup();
            this.ribbonBarProjectMoreGroup = new Velvario.GalraLix.src.Controls.Ribbon.ProjectMoreGroup();
            this.ribbonBarProjectDataGroup = new Velvario.GalraLix.src.Controls.Ribbon.ProjectDataGroup();
            this.buttonItemSortTaskStart = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortTaskFinish = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortTaskPriority = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortTaskCost = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortTaskID = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortTaskBy = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortResourceCost = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortResourceName = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortResourceID = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSortResourceBy = new DevComponents.DotNetBar.ButtonItem();
            this.galleryContainerSortTask = new DevComponents.DotNetBar.GalleryContainer();
            this.galleryContainerSortResource = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemSort = new Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover();
            this.buttonItemOutlineShow = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineHide = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineExpand = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineCollapse = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineExpandAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineLevel1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineLevel2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineLevel3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineLevel4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineLevel5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineLevel6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineLevel7 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineLevel8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOutlineLevel9 = new DevComponents.DotNetBar.ButtonItem();
            this.galleryContainerOutline = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemOutline = new Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover();
            this.galleryContainerFilterTask = new DevComponents.DotNetBar.GalleryContainer();
            this.galleryContainerFilterResource = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemFilter = new Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover();
            this.galleryContainerGroupTask = new DevComponents.DotNetBar.GalleryContainer();
            this.galleryContainerGroupResource = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemGroup = new Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover();
            this.galleryContainerTableTask = new DevComponents.DotNetBar.GalleryContainer();
            this.galleryContainerTableResource = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemTable = new Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover();
            this.buttonItemZoomFromGallery = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemZoomIn = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemZoomOut = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.galleryContainerZoom = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemZoom = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarProjectZoom = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemBaselineSetFromGallery = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemBaselineClear = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.galleryContainerBaseline = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemBaselineSet = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarBaseline = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemMoveProject = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarProjectInfo = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemProtectEditing = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemAllowEditFields = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.galleryContainerProtectPlan = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemProtectPlan = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarProjectRestrict = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemUpdateProject = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarProjectUpdateProject = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarTaskViews = new Velvario.GalraLix.src.Controls.Ribbon.TaskViewsGroup();
            this.buttonItemTeamPlanner = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemResourceSheet = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonResourceUsage = new Velvario.GalraLix.src.Controls.LeftImageLockableButtonItem(150, 22, Velvario.GalraLix.Properties.Resources.TaskUsageView, true);
            this.buttonOtherResourceViews = new Velvario.GalraLix.src.Controls.LeftImageLockableButtonItem(150, 22, Velvario.GalraLix.Properties.Resources.more_views_top, false, true);
            this.buttonViewsResourceForm = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.buttonrViewsResourceGraph = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.buttonItemMoreViews = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.itemContainerViewsTaskBuiltin = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainerViewsTaskCustom = new DevComponents.DotNetBar.ItemContainer();
            this.labelItemViewsResourceBuiltin = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerViewsResourceBuiltin = new DevComponents.DotNetBar.ItemContainer();
            this.labelItemViewsResourceCustom = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerViewsResourceCustom = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemViewsResourceGallery = new DevComponents.DotNetBar.GalleryContainer();
            this.otherResourceViewsPopverContainerButton = new Velvario.GalraLix.src.Controls.LockableButtonItemWithPopover();
            this.otherResViewCustomUserControlWithPopover = new Velvario.GalraLix.src.Controls.CustomDropdownButtonUserControl(this.buttonOtherResourceViews, this.otherResourceViewsPopverContainerButton);
            this.m_userControlResourceUsageAndOtherViews = new System.Windows.Forms.UserControl();
            this.controlContainerItemResourceViews = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonBarResourceViews = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonViewAgileGroup = new Velvario.GalraLix.src.Controls.Ribbon.ViewAgileGroup();
            this.buttonItemGanttChart = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarView = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarReportsNewVisualReport = new Velvario.GalraLix.src.Controls.Ribbon.NewVisualReportGroup();
            this.ribbonBarReportsView = new Velvario.GalraLix.src.Controls.Ribbon.ReportsViewGroup();
            this.ribbonBarReportsProject = new Velvario.GalraLix.src.Controls.Ribbon.ReportsProjectGroup();
            this.ribbonBarReportStatus = new Velvario.GalraLix.src.Controls.Ribbon.StatusReportGroup();
            this.buttonItemExportPDF = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemExportCalendar = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemExportExcel = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemExportMPP = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemExportPowerPoint = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemExportImage = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemExportXML = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemExportDashboard = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.galleryContainerExport = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemExport = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemEmail = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemEmailLink = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemShareLink = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemTaskUpdate = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarShareShare = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarFormat = new Velvario.GalraLix.src.Controls.Ribbon.FormatGroup();
            this.buttonItemFont = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemLanguage = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.ribbonBarFormatColumns = new Velvario.GalraLix.src.Controls.Ribbon.FormatColumnsGroup();
            this.showOutlineNumberCheckbox = new Velvario.GalraLix.src.Controls.RibbonCheckboxButton();
            this.showProjectSummaryCheckbox = new Velvario.GalraLix.src.Controls.RibbonCheckboxButton();
            this.m_userControlRibbonBarFormatCheckBoxes = new System.Windows.Forms.UserControl();
            this.controlContainerItemFormatCheckBoxes = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonBarFormatCheckBoxesContainer = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarFormatMore = new Velvario.GalraLix.src.Controls.Ribbon.FormatMoreGroup();
            this.PresentationStyles = new DevComponents.DotNetBar.GalleryGroup();
            this.SchedulingStyles = new DevComponents.DotNetBar.GalleryGroup();
            this.ribbonBarFormatGanttChartStyle = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemCopyFullSize = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.fontControllerTimeline = new Velvario.GalraLix.src.Controls.FontController.FontController();
            this.controlContainerItemTimelineFont = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonBarTimelineFormatFont = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemTimeLineFormatTextStyle = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarTimelineFormatStyles = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarTimelineDate = new Velvario.GalraLix.src.Controls.Ribbon.TimelineDateContainer();
            this.ribbonBarTimelineFormatDate = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarTimelineFormatTask = new Velvario.GalraLix.src.Controls.Ribbon.TimelineTaskGroup();
            this.ribbonBarTimelineDisplay = new Velvario.GalraLix.src.Controls.Ribbon.TimelineDisplayGroup();
            this.buttonItemCopyVisible = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemCopyTimelineFullSize = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.galleryContainerCopyTimeline = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemTimeLineFormatCopy = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemTimeLineFormatShare = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarTimelineFormatShare = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarTimelineFormatExistingTask = new DevComponents.DotNetBar.RibbonBar();
            this.labelTimelineFormat = new DevComponents.DotNetBar.LabelX();
            this.buttonItemDesignInsertImage = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemDesignInsertChart = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemDesignInsertTable = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemDesignInsertTextBox = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemDesignRenameReport = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemDesignReportsOrganiser = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemDesignPageBreaks = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemDesignPageSetup = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarDesignInsert = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarDesignReportEdit = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarDesignPageEdit = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemSprintPlanningBoard = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemSprintPlanningSheet = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemCurrentSprintBoard = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemCurrentSprintSheet = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemBacklogBoard = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemBacklogSheet = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.galleryContainerPlanning = new DevComponents.DotNetBar.GalleryContainer();
            this.galleryContainerSprint = new DevComponents.DotNetBar.GalleryContainer();
            this.galleryContainerBacklog = new DevComponents.DotNetBar.GalleryContainer();
            this.buttonItemPlanning = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemSprint = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemBacklog = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemScrumAll = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemManage = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemScrumAgile = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemKanbanAll = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemKanbanAgile = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.ribbonBarScrum = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBarKanban = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemSplit = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemRemoveSplit = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.buttonItemFullScreen = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemViewBar = new Velvario.GalraLix.src.Controls.LockableButtonItem();
            this.buttonItemFullScreenExit = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBarWindow = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItemHelp = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.buttonItemRegister = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.buttonItemAbout = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.buttonItemTraining = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.buttonItemErix = new Velvario.GalraLix.src.Controls.RibbonButtonItem();
            this.ribbonBarHelp = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonPanelTask = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemTask = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelTeam = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemTeam = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelProject = new Velvario.GalraLix.src.Controls.Ribbon.RibbonPanelTab();
            this.ribbonTabItemProject = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelView = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemView = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelReports = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemReports = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelShare = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemShare = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelFormat = new Velvario.GalraLix.src.Controls.Ribbon.RibbonPanelTab();
            this.ribbonTabItemFormat = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelTimelineFormat = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemTimelineFormat = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelDesign = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemDesign = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelScrum = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemScrum = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelKanban = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemKanban = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelWindow = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemWindow = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonPanelHelp = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItemHelp = new DevComponents.DotNetBar.RibbonTabItem();
            this.tellMeRibbonButton = new Velvario.GalraLix.src.Controls.TellMeRibbonButton();
            this.tellMeControlCombobox = new Velvario.GalraLix.src.Controls.TellMeCustomCombobox();
            this.tellMeTextBox = new Velvario.GalraLix.src.Controls.TellMeTextBox();
            this.tellMeUserControl = new System.Windows.Forms.UserControl();
            this.tellMeUserControlContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.qatViewsComboBox = new Velvario.GalraLix.src.Controls.QuickAccessToolbarViewsComboBox();
            this.buttonItemQatSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemQatUndo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemQatRedo = new DevComponents.DotNetBar.ButtonItem();
            this.chatErixButton = new Velvario.GalraLix.src.Controls.ChatWithErixQuickAccesBarButton();
            this.exitQatButton = new Velvario.GalraLix.src.Controls.ExitQuickAccesBarButton();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.buttonItemUndo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRedo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUPSManage = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUPSTeamMembers = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUPSMyTasks = new DevComponents.DotNetBar.ButtonItem();
            this.applicationButton = new DevComponents.DotNetBar.ApplicationButton();
            this.ribbonControl = new DevComponents.DotNetBar.RibbonControl();
            this.superTabControlPanelHome = new Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView();
            this.labelXHomeTab = new DevComponents.DotNetBar.LabelX();
            this.buttonXHomeNewProject = new DevComponents.DotNetBar.ButtonX();
            this.buttonXHomeNewFromTemplate = new DevComponents.DotNetBar.ButtonX();
            this.buttonXHomeNewUsingGlobalSettings = new DevComponents.DotNetBar.ButtonX();
            this.buttonXHomeProjects = new DevComponents.DotNetBar.ButtonX();
            this.labelXHomeProjects = new DevComponents.DotNetBar.LabelX();
            this.buttonXHomeTeam = new DevComponents.DotNetBar.ButtonX();
            this.labelXHomeTeam = new DevComponents.DotNetBar.LabelX();
            this.buttonXHomeDashBoard = new DevComponents.DotNetBar.ButtonX();
            this.labelXHomeDashBoard = new DevComponents.DotNetBar.LabelX();
            this.buttonXHomeAccount = new DevComponents.DotNetBar.ButtonX();
            this.labelXHomeAccount = new DevComponents.DotNetBar.LabelX();
            this.buttonXHomeMyTasks = new DevComponents.DotNetBar.ButtonX();
            this.labelXHomeMyTasks = new DevComponents.DotNetBar.LabelX();
            this.buttonXHomePortfolios = new DevComponents.DotNetBar.ButtonX();
            this.labelXHomePortfolios = new DevComponents.DotNetBar.LabelX();
            this.buttonXHomeEnterpriseReports = new DevComponents.DotNetBar.ButtonX();
            this.labelXHomeEnterpriseReports = new DevComponents.DotNetBar.LabelX();
            this.buttonXHomeTimeEntries = new DevComponents.DotNetBar.ButtonX();
            this.labelXHomeTimeEntries = new DevComponents.DotNetBar.LabelX();
            this.superTabItemHome = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelInfo = new Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView();
            this.labelXInfoTab = new DevComponents.DotNetBar.LabelX();
            this.buttonXInfoProjectInfo = new DevComponents.DotNetBar.ButtonX();
            this.labelXInfoProjectInfo = new DevComponents.DotNetBar.LabelX();
            this.buttonXInfoProjectStatistics = new DevComponents.DotNetBar.ButtonX();
            this.labelXInfoProjectStatistics = new DevComponents.DotNetBar.LabelX();
            this.buttonXInfoProjectActivity = new DevComponents.DotNetBar.ButtonX();
            this.labelXInfoProjectActivity = new DevComponents.DotNetBar.LabelX();
            this.buttonXInfoProjectOptions = new DevComponents.DotNetBar.ButtonX();
            this.labelXInfoProjectOptions = new DevComponents.DotNetBar.LabelX();
            this.labelXInfoTabProjectStatus = new DevComponents.DotNetBar.LabelX();
            this.buttonXInfoProjectGoals = new DevComponents.DotNetBar.ButtonX();
            this.labelXInfoProjectGoals = new DevComponents.DotNetBar.LabelX();
            this.buttonXInfoProjectStatusReport = new DevComponents.DotNetBar.ButtonX();
            this.labelXInfoProjectStatusReport = new DevComponents.DotNetBar.LabelX();
            this.superTabItemInfo = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelNew = new Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView();
            this.newTabControl = new Velvario.GalraLix.Controls.ProjectTemplates.NewTabControl();
            this.superTabItemNew = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelOpen = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelXOpenTab = new DevComponents.DotNetBar.LabelX();
            this.buttonXOpenRecent = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenDrive365 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenComputer = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenURL = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenProjectServerOrOnline = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenSharePoint = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenBox = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenOneDrive = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenDropbox = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenGoogleDrive = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenBaseCamp = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenSampleMPP = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpenUnsaved = new DevComponents.DotNetBar.ButtonX();
            this.labelXRecentTab = new DevComponents.DotNetBar.LabelX();
            this.buttonXOpen1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen5 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen6 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen7 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen8 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen9 = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOpen10 = new DevComponents.DotNetBar.ButtonX();
            this.panelOpenRecent = new System.Windows.Forms.Panel();
            this.labelXProjectServerOrOnline = new DevComponents.DotNetBar.LabelX();
            this.buttonXProjectOnline = new DevComponents.DotNetBar.ButtonX();
            this.labelXProjectOnline = new DevComponents.DotNetBar.LabelX();
            this.buttonXProjectSettings = new DevComponents.DotNetBar.ButtonX();
            this.labelXProjectSettings = new DevComponents.DotNetBar.LabelX();
            this.panelOpenProjectServerOrOnline = new System.Windows.Forms.Panel();
            this.labelXSharepointServerOrOnline = new DevComponents.DotNetBar.LabelX();
            this.buttonXSharepointOnline = new DevComponents.DotNetBar.ButtonX();
            this.labelXSharepointOnline = new DevComponents.DotNetBar.LabelX();
            this.buttonXSharepointSettings = new DevComponents.DotNetBar.ButtonX();
            this.labelXSharepointSettings = new DevComponents.DotNetBar.LabelX();
            this.panelOpenSharepointServerOrOnline = new System.Windows.Forms.Panel();
            this.superTabItemOpen = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItemSave = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelSaveAs = new Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView();
            this.labelXSaveAsTab = new DevComponents.DotNetBar.LabelX();
            this.buttonXSaveDrive365 = new DevComponents.DotNetBar.ButtonX();
            this.otherLocationsButton = new DevComponents.DotNetBar.ButtonX();
            this.otherLocationsTextButton = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSaveComputer = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSaveProjectOnline = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSaveSharePoint = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSaveBox = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSaveOneDrive = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSaveDropbox = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSaveGoogleDrive = new DevComponents.DotNetBar.ButtonX();
            this.otherLocationsPanel = new System.Windows.Forms.Panel();
            this.recentFoldersControl = new Velvario.GalraLix.src.Controls.SaveThisProject.RecentFoldersControl();
            this.superTabItemSaveAs = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelPrint = new Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView();
            this.labelXPrintTab = new DevComponents.DotNetBar.LabelX();
            this.buttonXPrint = new DevComponents.DotNetBar.ButtonX();
            this.labelXPrint = new DevComponents.DotNetBar.LabelX();
            this.buttonXPrintPreview = new DevComponents.DotNetBar.ButtonX();
            this.labelXPrintPreview = new DevComponents.DotNetBar.LabelX();
            this.buttonXPageSetup = new DevComponents.DotNetBar.ButtonX();
            this.labelXPageSetup = new DevComponents.DotNetBar.LabelX();
            this.superTabItemPrint = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelShare = new Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView();
            this.labelXShareTab = new DevComponents.DotNetBar.LabelX();
            this.buttonXEmail = new DevComponents.DotNetBar.ButtonX();
            this.labelXEmail = new DevComponents.DotNetBar.LabelX();
            this.buttonXEmailLink = new DevComponents.DotNetBar.ButtonX();
            this.labelXEmailLink = new DevComponents.DotNetBar.LabelX();
            this.buttonXShareLink = new DevComponents.DotNetBar.ButtonX();
            this.labelXShareLink = new DevComponents.DotNetBar.LabelX();
            this.superTabItemShare = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelExport = new Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView();
            this.exportTitleLabel = new DevComponents.DotNetBar.LabelX();
            this.buttonXExportPDF = new DevComponents.DotNetBar.ButtonX();
            this.labelXExportPDF = new DevComponents.DotNetBar.LabelX();
            this.buttonXExportImage = new DevComponents.DotNetBar.ButtonX();
            this.labelXExportImage = new DevComponents.DotNetBar.LabelX();
            this.buttonXExportPowerPoint = new DevComponents.DotNetBar.ButtonX();
            this.labelXExportPowerPoint = new DevComponents.DotNetBar.LabelX();
            this.buttonXExportExcel = new DevComponents.DotNetBar.ButtonX();
            this.labelXExportExcel = new DevComponents.DotNetBar.LabelX();
            this.buttonXExportXML = new DevComponents.DotNetBar.ButtonX();
            this.labelXExportXML = new DevComponents.DotNetBar.LabelX();
            this.buttonXExportMPP = new DevComponents.DotNetBar.ButtonX();
            this.labelXExportMPP = new DevComponents.DotNetBar.LabelX();
            this.buttonXExportDashboard = new DevComponents.DotNetBar.ButtonX();
            this.labelXExportDashboard = new DevComponents.DotNetBar.LabelX();
            this.exportPanel = new System.Windows.Forms.Panel();
            this.superTabItemExport = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelImport = new Velvario.GalraLix.src.Controls.SuperTabItemWithPurchaseView();
            this.importTitleLabel = new DevComponents.DotNetBar.LabelX();
            this.importFromExcelButton = new DevComponents.DotNetBar.ButtonX();
            this.importFromExcelLabel = new DevComponents.DotNetBar.LabelX();
            this.importFromSmartSheetButton = new DevComponents.DotNetBar.ButtonX();
            this.importFromSmartSheetLabel = new DevComponents.DotNetBar.LabelX();
            this.importFromXmlButton = new DevComponents.DotNetBar.ButtonX();
            this.importFromXmlLabel = new DevComponents.DotNetBar.LabelX();
            this.importFromXMindButton = new DevComponents.DotNetBar.ButtonX();
            this.importFromXMindLabel = new DevComponents.DotNetBar.LabelX();
            this.importFromMindManagerButton = new DevComponents.DotNetBar.ButtonX();
            this.importFromMindManagerLabel = new DevComponents.DotNetBar.LabelX();
            this.importPanel = new System.Windows.Forms.Panel();
            this.superTabItemImport = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItemClose = new DevComponents.DotNetBar.SuperTabItem();
            this.labelItemSeparator2 = new DevComponents.DotNetBar.LabelItem();
            this.superTabControlPanelAccount = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelXAccountTab = new DevComponents.DotNetBar.LabelX();
            this.accountControl = new Velvario.GalraLix.src.Controls.AccountControl();
            this.superTabItemAccount = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItemBilling = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItemOptions = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabBackstage = new DevComponents.DotNetBar.SuperTabControl();
            this.upperViewPanel = new System.Windows.Forms.Panel();
            this.focusPanel1 = new System.Windows.Forms.Panel();
            this.lowerViewPanel = new System.Windows.Forms.Panel();
            this.viewContainer = new System.Windows.Forms.SplitContainer();
            this.viewSelector = new Velvario.GalraLix.src.Controls.ViewSelector.ViewSelector();
            this.listViewShortcuts = new Velvario.GalraLix.Utils.SoloViewBar();
            this.erixWebView2 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.erixContainer = new System.Windows.Forms.Panel();
            this.panelChatWithErixRibbonExpanded = new TalvaDor.HPanelDoubleBuffer();
            this.trialBar = new Velvario.GalraLix.src.Controls.WarningBar();
            this.readOnlyBar = new Velvario.GalraLix.src.Controls.WarningBar();
            this.shareBar = new DevComponents.DotNetBar.Controls.WarningBox();
            this.inviteTeamMemberBar = new DevComponents.DotNetBar.Controls.WarningBox();
            this.campaignBar = new Velvario.GalraLix.src.Controls.Campaigns.CampaignBar();
            this.erixNotificationBar = new Velvario.GalraLix.src.Controls.Erix.ErixNotificationBar();
            this.taskUpdateEditBar = new Velvario.GalraLix.Controls.Collaborative.TaskUpdateEditBar();
            this.collaborationInfo = new Velvario.GalraLix.Controls.Collaborative.CollaborativeInfoControl();
            this.labelStatus = new DevComponents.DotNetBar.LabelItem();
            this.progressBarStatus = new DevComponents.DotNetBar.ProgressBarItem();
            this.barStatus = new DevComponents.DotNetBar.Bar();
            this.StyleManager = new DevComponents.DotNetBar.StyleManager();
            this.ribbonControl.SuspendLayout();
            this.superTabBackstage.SuspendLayout();
            this.ribbonPanelTask.SuspendLayout();
            this.ribbonPanelTeam.SuspendLayout();
            this.ribbonPanelProject.SuspendLayout();
            this.ribbonPanelView.SuspendLayout();
            this.ribbonPanelReports.SuspendLayout();
            this.ribbonPanelShare.SuspendLayout();
            this.ribbonPanelFormat.SuspendLayout();
            this.ribbonPanelTimelineFormat.SuspendLayout();
            this.ribbonPanelDesign.SuspendLayout();
            this.ribbonPanelScrum.SuspendLayout();
            this.ribbonPanelKanban.SuspendLayout();
            this.ribbonPanelWindow.SuspendLayout();
            this.ribbonPanelHelp.SuspendLayout();
            this.superTabControlPanelHome.SuspendLayout();
            this.superTabControlPanelInfo.SuspendLayout();
            this.superTabControlPanelNew.SuspendLayout();
            this.superTabControlPanelOpen.SuspendLayout();
            this.superTabControlPanelSaveAs.SuspendLayout();
            this.superTabControlPanelPrint.SuspendLayout();
            this.superTabControlPanelShare.SuspendLayout();
            this.superTabControlPanelExport.SuspendLayout();
            this.superTabControlPanelImport.SuspendLayout();
            this.superTabControlPanelAccount.SuspendLayout();
            this.viewContainer.SuspendLayout();
            this.viewContainer.Panel1.SuspendLayout();
            this.viewContainer.Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Controls.Add(this.ribbonPanelTask);
            this.ribbonControl.Controls.Add(this.ribbonPanelTeam);
            this.ribbonControl.Controls.Add(this.ribbonPanelProject);
            this.ribbonControl.Controls.Add(this.ribbonPanelView);
            this.ribbonControl.Controls.Add(this.ribbonPanelReports);
            this.ribbonControl.Controls.Add(this.ribbonPanelShare);
            this.ribbonControl.Controls.Add(this.ribbonPanelFormat);
            this.ribbonControl.Controls.Add(this.ribbonPanelTimelineFormat);
            this.ribbonControl.Controls.Add(this.ribbonPanelDesign);
            this.ribbonControl.Controls.Add(this.ribbonPanelScrum);
            this.ribbonControl.Controls.Add(this.ribbonPanelKanban);
            this.ribbonControl.Controls.Add(this.ribbonPanelWindow);
            this.ribbonControl.Controls.Add(this.ribbonPanelHelp);
            this.ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.applicationButton,
            this.ribbonTabItemTask,
            this.ribbonTabItemTeam,
            this.ribbonTabItemProject,
            this.ribbonTabItemView,
            this.ribbonTabItemReports,
            this.ribbonTabItemShare,
            this.ribbonTabItemFormat,
            this.ribbonTabItemTimelineFormat,
            this.ribbonTabItemDesign,
            this.ribbonTabItemScrum,
            this.ribbonTabItemKanban,
            this.ribbonTabItemWindow,
            this.ribbonTabItemHelp,
            this.tellMeUserControlContainer});
            this.ribbonControl.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.qatViewsComboBox,
            this.buttonItemQatSave,
            this.buttonItemQatUndo,
            this.buttonItemQatRedo,
            this.chatErixButton,
            this.exitQatButton,
            this.qatCustomizeItem1});
            this.ribbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl.Size = new System.Drawing.Size(1280, 154);
            // 
            // applicationButton
            // 
            this.applicationButton.Name = "applicationButton";
            this.applicationButton.BackstageTab = this.superTabBackstage;
            // 
            // ribbonTabItemTask
            // 
            this.ribbonTabItemTask.Name = "ribbonTabItemTask";
            this.ribbonTabItemTask.Panel = this.ribbonPanelTask;
            this.ribbonTabItemTask.Checked = true;
            // 
            // ribbonPanelTask
            // 
            this.ribbonPanelTask.Name = "ribbonPanelTask";
            this.ribbonPanelTask.Controls.Add(this.ribbonBarTaskSelectionGroup);
            this.ribbonPanelTask.Controls.Add(this.ribbonBarTaskProperties);
            this.ribbonPanelTask.Controls.Add(this.ribbonBarTaskInsert);
            this.ribbonPanelTask.Controls.Add(this.ribbonBarTaskMarkOnTrack);
            this.ribbonPanelTask.Controls.Add(this.ribbonBarTaskScheduleGroup);
            this.ribbonPanelTask.Controls.Add(this.ribbonBarTaskFont);
            this.ribbonPanelTask.Controls.Add(this.ribbonBarTaskClipboard);
            this.ribbonPanelTask.Controls.Add(this.ribbonBarTaskGanttChart);
            // 
            // ribbonTabItemTeam
            // 
            this.ribbonTabItemTeam.Name = "ribbonTabItemTeam";
            this.ribbonTabItemTeam.Panel = this.ribbonPanelTeam;
            // 
            // ribbonPanelTeam
            // 
            this.ribbonPanelTeam.Name = "ribbonPanelTeam";
            this.ribbonPanelTeam.Controls.Add(this.ribbonBarTimeEntries);
            this.ribbonPanelTeam.Controls.Add(this.ribbonBarTeamLeveling);
            this.ribbonPanelTeam.Controls.Add(this.ribbonBarTeamResources);
            this.ribbonPanelTeam.Controls.Add(this.ribbonBarTeamMembers);
            this.ribbonPanelTeam.Controls.Add(this.ribbonBarTeamTeam);
            // 
            // ribbonTabItemProject
            // 
            this.ribbonTabItemProject.Name = "ribbonTabItemProject";
            this.ribbonTabItemProject.Panel = this.ribbonPanelProject;
            // 
            // ribbonPanelProject
            // 
            this.ribbonPanelProject.Name = "ribbonPanelProject";
            this.ribbonPanelProject.Controls.Add(this.ribbonBarProjectUpdateProject);
            this.ribbonPanelProject.Controls.Add(this.ribbonBarProjectRestrict);
            this.ribbonPanelProject.Controls.Add(this.ribbonBarProjectInfo);
            this.ribbonPanelProject.Controls.Add(this.ribbonBarBaseline);
            this.ribbonPanelProject.Controls.Add(this.ribbonBarProjectZoom);
            this.ribbonPanelProject.Controls.Add(this.ribbonBarProjectDataGroup);
            this.ribbonPanelProject.Controls.Add(this.ribbonBarProjectMoreGroup);
            this.ribbonPanelProject.Controls.Add(this.ribbonBarProjectInformation);
            this.ribbonPanelProject.Controls.Add(this.ribbonBarProjectInsert);
            // 
            // ribbonTabItemView
            // 
            this.ribbonTabItemView.Name = "ribbonTabItemView";
            this.ribbonTabItemView.Panel = this.ribbonPanelView;
            // 
            // ribbonPanelView
            // 
            this.ribbonPanelView.Name = "ribbonPanelView";
            this.ribbonPanelView.Controls.Add(this.ribbonViewAgileGroup);
            this.ribbonPanelView.Controls.Add(this.ribbonBarResourceViews);
            this.ribbonPanelView.Controls.Add(this.ribbonBarTaskViews);
            // 
            // ribbonTabItemReports
            // 
            this.ribbonTabItemReports.Name = "ribbonTabItemReports";
            this.ribbonTabItemReports.Panel = this.ribbonPanelReports;
            // 
            // ribbonPanelReports
            // 
            this.ribbonPanelReports.Name = "ribbonPanelReports";
            this.ribbonPanelReports.Controls.Add(this.ribbonBarReportStatus);
            this.ribbonPanelReports.Controls.Add(this.ribbonBarReportsProject);
            this.ribbonPanelReports.Controls.Add(this.ribbonBarReportsView);
            this.ribbonPanelReports.Controls.Add(this.ribbonBarReportsNewVisualReport);
            // 
            // ribbonTabItemShare
            // 
            this.ribbonTabItemShare.Name = "ribbonTabItemShare";
            this.ribbonTabItemShare.Panel = this.ribbonPanelShare;
            // 
            // ribbonPanelShare
            // 
            this.ribbonPanelShare.Name = "ribbonPanelShare";
            this.ribbonPanelShare.Controls.Add(this.ribbonBarShareShare);
            // 
            // ribbonTabItemFormat
            // 
            this.ribbonTabItemFormat.Name = "ribbonTabItemFormat";
            this.ribbonTabItemFormat.Panel = this.ribbonPanelFormat;
            // 
            // ribbonPanelFormat
            // 
            this.ribbonPanelFormat.Name = "ribbonPanelFormat";
            this.ribbonPanelFormat.Controls.Add(this.ribbonBarFormatMore);
            this.ribbonPanelFormat.Controls.Add(this.ribbonBarFormatCheckBoxesContainer);
            this.ribbonPanelFormat.Controls.Add(this.ribbonBarFormatColumns);
            this.ribbonPanelFormat.Controls.Add(this.ribbonBarFormat);
            // 
            // ribbonTabItemTimelineFormat
            // 
            this.ribbonTabItemTimelineFormat.Name = "ribbonTabItemTimelineFormat";
            this.ribbonTabItemTimelineFormat.Panel = this.ribbonPanelTimelineFormat;
            this.ribbonTabItemTimelineFormat.Visible = false;
            // 
            // ribbonPanelTimelineFormat
            // 
            this.ribbonPanelTimelineFormat.Name = "ribbonPanelTimelineFormat";
            this.ribbonPanelTimelineFormat.Controls.Add(this.ribbonBarTimelineFormatShare);
            this.ribbonPanelTimelineFormat.Controls.Add(this.ribbonBarTimelineDisplay);
            this.ribbonPanelTimelineFormat.Controls.Add(this.ribbonBarTimelineFormatTask);
            this.ribbonPanelTimelineFormat.Controls.Add(this.ribbonBarTimelineFormatDate);
            this.ribbonPanelTimelineFormat.Controls.Add(this.ribbonBarTimelineFormatStyles);
            this.ribbonPanelTimelineFormat.Controls.Add(this.ribbonBarTimelineFormatFont);
            // 
            // ribbonTabItemDesign
            // 
            this.ribbonTabItemDesign.Name = "ribbonTabItemDesign";
            this.ribbonTabItemDesign.Panel = this.ribbonPanelDesign;
            this.ribbonTabItemDesign.Visible = false;
            // 
            // ribbonPanelDesign
            // 
            this.ribbonPanelDesign.Name = "ribbonPanelDesign";
            this.ribbonPanelDesign.Controls.Add(this.ribbonBarDesignPageEdit);
            this.ribbonPanelDesign.Controls.Add(this.ribbonBarDesignReportEdit);
            this.ribbonPanelDesign.Controls.Add(this.ribbonBarDesignInsert);
            // 
            // ribbonTabItemScrum
            // 
            this.ribbonTabItemScrum.Name = "ribbonTabItemScrum";
            this.ribbonTabItemScrum.Panel = this.ribbonPanelScrum;
            this.ribbonTabItemScrum.Visible = false;
            // 
            // ribbonPanelScrum
            // 
            this.ribbonPanelScrum.Name = "ribbonPanelScrum";
            this.ribbonPanelScrum.Controls.Add(this.ribbonBarScrum);
            // 
            // ribbonTabItemKanban
            // 
            this.ribbonTabItemKanban.Name = "ribbonTabItemKanban";
            this.ribbonTabItemKanban.Panel = this.ribbonPanelKanban;
            this.ribbonTabItemKanban.Visible = false;
            // 
            // ribbonPanelKanban
            // 
            this.ribbonPanelKanban.Name = "ribbonPanelKanban";
            this.ribbonPanelKanban.Controls.Add(this.ribbonBarKanban);
            // 
            // ribbonTabItemWindow
            // 
            this.ribbonTabItemWindow.Name = "ribbonTabItemWindow";
            this.ribbonTabItemWindow.Panel = this.ribbonPanelWindow;
            // 
            // ribbonPanelWindow
            // 
            this.ribbonPanelWindow.Name = "ribbonPanelWindow";
            this.ribbonPanelWindow.Controls.Add(this.ribbonBarWindow);
            // 
            // ribbonTabItemHelp
            // 
            this.ribbonTabItemHelp.Name = "ribbonTabItemHelp";
            this.ribbonTabItemHelp.Panel = this.ribbonPanelHelp;
            // 
            // ribbonPanelHelp
            // 
            this.ribbonPanelHelp.Name = "ribbonPanelHelp";
            this.ribbonPanelHelp.Controls.Add(this.ribbonBarHelp);
            // 
            // ribbonBarTaskGanttChart
            // 
            this.ribbonBarTaskGanttChart.Name = "ribbonBarTaskGanttChart";
            this.ribbonBarTaskGanttChart.AutoSize = true;
            // 
            // ribbonBarTaskClipboard
            // 
            this.ribbonBarTaskClipboard.Name = "ribbonBarTaskClipboard";
            this.ribbonBarTaskClipboard.AutoSize = true;
            // 
            // fontController
            // 
            this.fontController.Name = "fontController";
            this.fontController.Size = new System.Drawing.Size(190, 90);
            // 
            // controlContainerItemTaskFont
            // 
            this.controlContainerItemTaskFont.Name = "controlContainerItemTaskFont";
            this.controlContainerItemTaskFont.Control = this.fontController;
            // 
            // ribbonBarTaskFont
            // 
            this.ribbonBarTaskFont.Name = "ribbonBarTaskFont";
            this.ribbonBarTaskFont.AutoSize = true;
            this.ribbonBarTaskFont.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarTaskFont.TitleVisible = false;
            this.ribbonBarTaskFont.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItemTaskFont});
            // 
            // ribbonBarTaskScheduleGroup
            // 
            this.ribbonBarTaskScheduleGroup.Name = "ribbonBarTaskScheduleGroup";
            this.ribbonBarTaskScheduleGroup.AutoSize = true;
            // 
            // ribbonBarTaskMarkOnTrack
            // 
            this.ribbonBarTaskMarkOnTrack.Name = "ribbonBarTaskMarkOnTrack";
            this.ribbonBarTaskMarkOnTrack.AutoSize = true;
            // 
            // ribbonBarTaskInsert
            // 
            this.ribbonBarTaskInsert.Name = "ribbonBarTaskInsert";
            this.ribbonBarTaskInsert.AutoSize = true;
            // 
            // ribbonBarTaskProperties
            // 
            this.ribbonBarTaskProperties.Name = "ribbonBarTaskProperties";
            this.ribbonBarTaskProperties.AutoSize = true;
            // 
            // ribbonBarTaskSelectionGroup
            // 
            this.ribbonBarTaskSelectionGroup.Name = "ribbonBarTaskSelectionGroup";
            this.ribbonBarTaskSelectionGroup.AutoSize = true;
            // 
            // buttonItemFindFromGallery
            // 
            this.buttonItemFindFromGallery.Name = "buttonItemFindFromGallery";
            // 
            // buttonItemReplace
            // 
            this.buttonItemReplace.Name = "buttonItemReplace";
            // 
            // galleryContainerFindAndReplace
            // 
            this.galleryContainerFindAndReplace.Name = "galleryContainerFindAndReplace";
            this.galleryContainerFindAndReplace.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFindFromGallery,
            this.buttonItemReplace});
            // 
            // buttonItemFillDown
            // 
            this.buttonItemFillDown.Name = "buttonItemFillDown";
            // 
            // buttonItemFillUp
            // 
            this.buttonItemFillUp.Name = "buttonItemFillUp";
            // 
            // galleryContainerFill
            // 
            this.galleryContainerFill.Name = "galleryContainerFill";
            this.galleryContainerFill.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFillDown,
            this.buttonItemFillUp});
            // 
            // buttonItemFind
            // 
            this.buttonItemFind.Name = "buttonItemFind";
            // 
            // buttonItemFill
            // 
            this.buttonItemFill.Name = "buttonItemFill";
            // 
            // buttonItemUndoRibbon
            // 
            this.buttonItemUndoRibbon.Name = "buttonItemUndoRibbon";
            this.buttonItemUndoRibbon.Click += (sender, e) => this.Undo();
            // 
            // buttonItemRedoRibbon
            // 
            this.buttonItemRedoRibbon.Name = "buttonItemRedoRibbon";
            this.buttonItemRedoRibbon.Click += (sender, e) => this.Redo();
            // 
            // ribbonBarTaskEditing
            // 
            this.ribbonBarTaskEditing.Name = "ribbonBarTaskEditing";
            this.ribbonBarTaskEditing.AutoSize = true;
            this.ribbonBarTaskEditing.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarTaskEditing.TitleVisible = false;
            this.ribbonBarTaskEditing.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemUndoRibbon,
            this.buttonItemRedoRibbon,
            this.buttonItemFind,
            this.buttonItemFill});
            // 
            // ribbonBarTeamTeam
            // 
            this.ribbonBarTeamTeam.Name = "ribbonBarTeamTeam";
            this.ribbonBarTeamTeam.AutoSize = true;
            // 
            // ribbonBarTeamMembers
            // 
            this.ribbonBarTeamMembers.Name = "ribbonBarTeamMembers";
            this.ribbonBarTeamMembers.AutoSize = true;
            // 
            // ribbonBarTeamResources
            // 
            this.ribbonBarTeamResources.Name = "ribbonBarTeamResources";
            this.ribbonBarTeamResources.AutoSize = true;
            // 
            // ribbonBarTeamLeveling
            // 
            this.ribbonBarTeamLeveling.Name = "ribbonBarTeamLeveling";
            this.ribbonBarTeamLeveling.AutoSize = true;
            // 
            // buttonTimeEntriesRibbonBar
            // 
            this.buttonTimeEntriesRibbonBar.Name = "buttonTimeEntriesRibbonBar";
            this.buttonTimeEntriesRibbonBar.Click += (sender, e) => { using (var dialog = new Velvario.GalraLix.src.Forms.TimeEntries.TimeEntriesDialog()) dialog.ShowDialog(this); };
            // 
            // ribbonBarTimeEntries
            // 
            this.ribbonBarTimeEntries.Name = "ribbonBarTimeEntries";
            this.ribbonBarTimeEntries.AutoSize = true;
            this.ribbonBarTimeEntries.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarTimeEntries.TitleVisible = false;
            this.ribbonBarTimeEntries.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonTimeEntriesRibbonBar});
            // 
            // buttonItemSubprojectComputer
            // 
            this.buttonItemSubprojectComputer.Name = "buttonItemSubprojectComputer";
            this.buttonItemSubprojectComputer.Click += (sender, e) => this.InsertSubproject();
            // 
            // buttonItemSubprojectDrive365
            // 
            this.buttonItemSubprojectDrive365.Name = "buttonItemSubprojectDrive365";
            // 
            // galleryContainerSubproject
            // 
            this.galleryContainerSubproject.Name = "galleryContainerSubproject";
            this.galleryContainerSubproject.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSubprojectComputer,
            this.buttonItemSubprojectDrive365});
            // 
            // buttonItemSubproject
            // 
            this.buttonItemSubproject.Name = "buttonItemSubproject";
            this.buttonItemSubproject.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerSubproject});
            // 
            // buttonItemProjectsLinks
            // 
            this.buttonItemProjectsLinks.Name = "buttonItemProjectsLinks";
            this.buttonItemProjectsLinks.Click += new System.EventHandler(this.buttonItemProjectsLinks_Click);
            // 
            // ribbonBarProjectInsert
            // 
            this.ribbonBarProjectInsert.Name = "ribbonBarProjectInsert";
            this.ribbonBarProjectInsert.AutoSize = true;
            this.ribbonBarProjectInsert.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarProjectInsert.TitleVisible = false;
            this.ribbonBarProjectInsert.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSubproject,
            this.buttonItemProjectsLinks});
            // 
            // ribbonBarProjectInformation
            // 
            this.ribbonBarProjectInformation.Name = "ribbonBarProjectInformation";
            this.ribbonBarProjectInformation.AutoSize = true;
            // 
            // ribbonBarProjectMoreGroup
            // 
            this.ribbonBarProjectMoreGroup.Name = "ribbonBarProjectMoreGroup";
            this.ribbonBarProjectMoreGroup.AutoSize = true;
            // 
            // ribbonBarProjectDataGroup
            // 
            this.ribbonBarProjectDataGroup.Name = "ribbonBarProjectDataGroup";
            this.ribbonBarProjectDataGroup.AutoSize = true;
            this.ribbonBarProjectDataGroup.UserControlSortGallery.PopoverButton = this.buttonItemSort;
            this.ribbonBarProjectDataGroup.UserControlOutlineGallery.PopoverButton = this.buttonItemOutline;
            this.ribbonBarProjectDataGroup.UserControlFilterGallery.PopoverButton = this.buttonItemFilter;
            this.ribbonBarProjectDataGroup.UserControlGroupGallery.PopoverButton = this.buttonItemGroup;
            this.ribbonBarProjectDataGroup.UserControlTablesGallery.PopoverButton = this.buttonItemTable;
            // 
            // buttonItemSortTaskStart
            // 
            this.buttonItemSortTaskStart.Name = "buttonItemSortTaskStart";
            this.buttonItemSortTaskStart.Click += (sender, e) => Screens.ScreenControl.GetGridControl(this.activeView)?.SortBy(35);
            // 
            // buttonItemSortTaskFinish
            // 
            this.buttonItemSortTaskFinish.Name = "buttonItemSortTaskFinish";
            this.buttonItemSortTaskFinish.Click += (sender, e) => Screens.ScreenControl.GetGridControl(this.activeView)?.SortBy(36);
            // 
            // buttonItemSortTaskPriority
            // 
            this.buttonItemSortTaskPriority.Name = "buttonItemSortTaskPriority";
            // 
            // buttonItemSortTaskCost
            // 
            this.buttonItemSortTaskCost.Name = "buttonItemSortTaskCost";
            // 
            // buttonItemSortTaskID
            // 
            this.buttonItemSortTaskID.Name = "buttonItemSortTaskID";
            this.buttonItemSortTaskID.Click += (sender, e) => Screens.ScreenControl.GetGridControl(this.activeView)?.SortBy(23);
            // 
            // buttonItemSortTaskBy
            // 
            this.buttonItemSortTaskBy.Name = "buttonItemSortTaskBy";
            this.buttonItemSortTaskBy.Click += (sender, e) => Screens.ScreenControl.GetGridControl(this.activeView)?.menuColumnSort_Click(sender, e);
            // 
            // buttonItemSortResourceCost
            // 
            this.buttonItemSortResourceCost.Name = "buttonItemSortResourceCost";
            // 
            // buttonItemSortResourceName
            // 
            this.buttonItemSortResourceName.Name = "buttonItemSortResourceName";
            this.buttonItemSortResourceName.Click += (sender, e) => Screens.ScreenControl.GetGridControl(this.activeView)?.SortBy(1);
            // 
            // buttonItemSortResourceID
            // 
            this.buttonItemSortResourceID.Name = "buttonItemSortResourceID";
            this.buttonItemSortResourceID.Click += (sender, e) => Screens.ScreenControl.GetGridControl(this.activeView)?.SortBy(0);
            // 
            // buttonItemSortResourceBy
            // 
            this.buttonItemSortResourceBy.Name = "buttonItemSortResourceBy";
            this.buttonItemSortResourceBy.Click += (sender, e) => Screens.ScreenControl.GetGridControl(this.activeView)?.menuColumnSort_Click(sender, e);
            // 
            // galleryContainerSortTask
            // 
            this.galleryContainerSortTask.Name = "galleryContainerSortTask";
            this.galleryContainerSortTask.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSortTaskStart,
            this.buttonItemSortTaskFinish,
            this.buttonItemSortTaskPriority,
            this.buttonItemSortTaskCost,
            this.buttonItemSortTaskID,
            this.buttonItemSortTaskBy});
            // 
            // galleryContainerSortResource
            // 
            this.galleryContainerSortResource.Name = "galleryContainerSortResource";
            this.galleryContainerSortResource.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSortResourceCost,
            this.buttonItemSortResourceName,
            this.buttonItemSortResourceID,
            this.buttonItemSortResourceBy});
            // 
            // buttonItemSort
            // 
            this.buttonItemSort.Name = "buttonItemSort";
            this.buttonItemSort.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerSortTask,
            this.galleryContainerSortResource});
            // 
            // buttonItemOutlineShow
            // 
            this.buttonItemOutlineShow.Name = "buttonItemOutlineShow";
            // 
            // buttonItemOutlineHide
            // 
            this.buttonItemOutlineHide.Name = "buttonItemOutlineHide";
            // 
            // buttonItemOutlineExpand
            // 
            this.buttonItemOutlineExpand.Name = "buttonItemOutlineExpand";
            // 
            // buttonItemOutlineCollapse
            // 
            this.buttonItemOutlineCollapse.Name = "buttonItemOutlineCollapse";
            // 
            // buttonItemOutlineExpandAll
            // 
            this.buttonItemOutlineExpandAll.Name = "buttonItemOutlineExpandAll";
            this.buttonItemOutlineExpandAll.Click += (sender, e) => this.activeView.ShowLevel(int.MaxValue);
            // 
            // buttonItemOutlineLevel1
            // 
            this.buttonItemOutlineLevel1.Name = "buttonItemOutlineLevel1";
            this.buttonItemOutlineLevel1.Click += (sender, e) => this.activeView.ShowLevel(1);
            // 
            // buttonItemOutlineLevel2
            // 
            this.buttonItemOutlineLevel2.Name = "buttonItemOutlineLevel2";
            this.buttonItemOutlineLevel2.Click += (sender, e) => this.activeView.ShowLevel(2);
            // 
            // buttonItemOutlineLevel3
            // 
            this.buttonItemOutlineLevel3.Name = "buttonItemOutlineLevel3";
            this.buttonItemOutlineLevel3.Click += (sender, e) => this.activeView.ShowLevel(3);
            // 
            // buttonItemOutlineLevel4
            // 
            this.buttonItemOutlineLevel4.Name = "buttonItemOutlineLevel4";
            this.buttonItemOutlineLevel4.Click += (sender, e) => this.activeView.ShowLevel(4);
            // 
            // buttonItemOutlineLevel5
            // 
            this.buttonItemOutlineLevel5.Name = "buttonItemOutlineLevel5";
            this.buttonItemOutlineLevel5.Click += (sender, e) => this.activeView.ShowLevel(5);
            // 
            // buttonItemOutlineLevel6
            // 
            this.buttonItemOutlineLevel6.Name = "buttonItemOutlineLevel6";
            this.buttonItemOutlineLevel6.Click += (sender, e) => this.activeView.ShowLevel(6);
            // 
            // buttonItemOutlineLevel7
            // 
            this.buttonItemOutlineLevel7.Name = "buttonItemOutlineLevel7";
            this.buttonItemOutlineLevel7.Click += (sender, e) => this.activeView.ShowLevel(7);
            // 
            // buttonItemOutlineLevel8
            // 
            this.buttonItemOutlineLevel8.Name = "buttonItemOutlineLevel8";
            this.buttonItemOutlineLevel8.Click += (sender, e) => this.activeView.ShowLevel(8);
            // 
            // buttonItemOutlineLevel9
            // 
            this.buttonItemOutlineLevel9.Name = "buttonItemOutlineLevel9";
            this.buttonItemOutlineLevel9.Click += (sender, e) => this.activeView.ShowLevel(9);
            // 
            // galleryContainerOutline
            // 
            this.galleryContainerOutline.Name = "galleryContainerOutline";
            this.galleryContainerOutline.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemOutlineShow,
            this.buttonItemOutlineHide,
            this.buttonItemOutlineExpand,
            this.buttonItemOutlineCollapse,
            this.buttonItemOutlineExpandAll,
            this.buttonItemOutlineLevel1,
            this.buttonItemOutlineLevel2,
            this.buttonItemOutlineLevel3,
            this.buttonItemOutlineLevel4,
            this.buttonItemOutlineLevel5,
            this.buttonItemOutlineLevel6,
            this.buttonItemOutlineLevel7,
            this.buttonItemOutlineLevel8,
            this.buttonItemOutlineLevel9});
            // 
            // buttonItemOutline
            // 
            this.buttonItemOutline.Name = "buttonItemOutline";
            this.buttonItemOutline.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerOutline});
            // 
            // galleryContainerFilterTask
            // 
            this.galleryContainerFilterTask.Name = "galleryContainerFilterTask";
            // 
            // galleryContainerFilterResource
            // 
            this.galleryContainerFilterResource.Name = "galleryContainerFilterResource";
            // 
            // buttonItemFilter
            // 
            this.buttonItemFilter.Name = "buttonItemFilter";
            this.buttonItemFilter.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerFilterTask,
            this.galleryContainerFilterResource});
            // 
            // galleryContainerGroupTask
            // 
            this.galleryContainerGroupTask.Name = "galleryContainerGroupTask";
            // 
            // galleryContainerGroupResource
            // 
            this.galleryContainerGroupResource.Name = "galleryContainerGroupResource";
            // 
            // buttonItemGroup
            // 
            this.buttonItemGroup.Name = "buttonItemGroup";
            this.buttonItemGroup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerGroupTask,
            this.galleryContainerGroupResource});
            // 
            // galleryContainerTableTask
            // 
            this.galleryContainerTableTask.Name = "galleryContainerTableTask";
            // 
            // galleryContainerTableResource
            // 
            this.galleryContainerTableResource.Name = "galleryContainerTableResource";
            // 
            // buttonItemTable
            // 
            this.buttonItemTable.Name = "buttonItemTable";
            this.buttonItemTable.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerTableTask,
            this.galleryContainerTableResource});
            // 
            // buttonItemZoomFromGallery
            // 
            this.buttonItemZoomFromGallery.Name = "buttonItemZoomFromGallery";
            // 
            // buttonItemZoomIn
            // 
            this.buttonItemZoomIn.Name = "buttonItemZoomIn";
            this.buttonItemZoomIn.Click += (sender, e) => (this.activeView as Screens.Network_Diagram.SNetworkDiagram)?.panelNetwork.ZoomIn();
            // 
            // buttonItemZoomOut
            // 
            this.buttonItemZoomOut.Name = "buttonItemZoomOut";
            this.buttonItemZoomOut.Click += (sender, e) => (this.activeView as Screens.Network_Diagram.SNetworkDiagram)?.panelNetwork.ZoomOut();
            // 
            // galleryContainerZoom
            // 
            this.galleryContainerZoom.Name = "galleryContainerZoom";
            this.galleryContainerZoom.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemZoomFromGallery,
            this.buttonItemZoomIn,
            this.buttonItemZoomOut});
            // 
            // buttonItemZoom
            // 
            this.buttonItemZoom.Name = "buttonItemZoom";
            this.buttonItemZoom.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerZoom});
            // 
            // ribbonBarProjectZoom
            // 
            this.ribbonBarProjectZoom.Name = "ribbonBarProjectZoom";
            this.ribbonBarProjectZoom.AutoSize = true;
            this.ribbonBarProjectZoom.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarProjectZoom.TitleVisible = false;
            this.ribbonBarProjectZoom.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemZoom});
            // 
            // buttonItemBaselineSetFromGallery
            // 
            this.buttonItemBaselineSetFromGallery.Name = "buttonItemBaselineSetFromGallery";
            this.buttonItemBaselineSetFromGallery.Click += new System.EventHandler(this.buttonItemBaselineSet_Click);
            // 
            // buttonItemBaselineClear
            // 
            this.buttonItemBaselineClear.Name = "buttonItemBaselineClear";
            // 
            // galleryContainerBaseline
            // 
            this.galleryContainerBaseline.Name = "galleryContainerBaseline";
            this.galleryContainerBaseline.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBaselineSetFromGallery,
            this.buttonItemBaselineClear});
            // 
            // buttonItemBaselineSet
            // 
            this.buttonItemBaselineSet.Name = "buttonItemBaselineSet";
            this.buttonItemBaselineSet.Click += new System.EventHandler(this.buttonItemBaselineSet_Click);
            this.buttonItemBaselineSet.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerBaseline});
            // 
            // ribbonBarBaseline
            // 
            this.ribbonBarBaseline.Name = "ribbonBarBaseline";
            this.ribbonBarBaseline.AutoSize = true;
            this.ribbonBarBaseline.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarBaseline.TitleVisible = false;
            this.ribbonBarBaseline.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBaselineSet});
            // 
            // buttonItemMoveProject
            // 
            this.buttonItemMoveProject.Name = "buttonItemMoveProject";
            // 
            // ribbonBarProjectInfo
            // 
            this.ribbonBarProjectInfo.Name = "ribbonBarProjectInfo";
            this.ribbonBarProjectInfo.AutoSize = true;
            this.ribbonBarProjectInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarProjectInfo.TitleVisible = false;
            this.ribbonBarProjectInfo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMoveProject});
            // 
            // buttonItemProtectEditing
            // 
            this.buttonItemProtectEditing.Name = "buttonItemProtectEditing";
            this.buttonItemProtectEditing.Click += (sender, e) => this.ShowProtectEditingDialog(false);
            // 
            // buttonItemAllowEditFields
            // 
            this.buttonItemAllowEditFields.Name = "buttonItemAllowEditFields";
            this.buttonItemAllowEditFields.Click += (sender, e) => this.ShowAllowEditFieldsDialog(false);
            // 
            // galleryContainerProtectPlan
            // 
            this.galleryContainerProtectPlan.Name = "galleryContainerProtectPlan";
            this.galleryContainerProtectPlan.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemProtectEditing,
            this.buttonItemAllowEditFields});
            // 
            // buttonItemProtectPlan
            // 
            this.buttonItemProtectPlan.Name = "buttonItemProtectPlan";
            this.buttonItemProtectPlan.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerProtectPlan});
            // 
            // ribbonBarProjectRestrict
            // 
            this.ribbonBarProjectRestrict.Name = "ribbonBarProjectRestrict";
            this.ribbonBarProjectRestrict.AutoSize = true;
            this.ribbonBarProjectRestrict.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarProjectRestrict.TitleVisible = false;
            this.ribbonBarProjectRestrict.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemProtectPlan});
            // 
            // buttonItemUpdateProject
            // 
            this.buttonItemUpdateProject.Name = "buttonItemUpdateProject";
            // 
            // ribbonBarProjectUpdateProject
            // 
            this.ribbonBarProjectUpdateProject.Name = "ribbonBarProjectUpdateProject";
            this.ribbonBarProjectUpdateProject.AutoSize = true;
            this.ribbonBarProjectUpdateProject.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarProjectUpdateProject.TitleVisible = false;
            this.ribbonBarProjectUpdateProject.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemUpdateProject});
            // 
            // ribbonBarTaskViews
            // 
            this.ribbonBarTaskViews.Name = "ribbonBarTaskViews";
            this.ribbonBarTaskViews.AutoSize = true;
            // 
            // buttonItemTeamPlanner
            // 
            this.buttonItemTeamPlanner.Name = "buttonItemTeamPlanner";
            this.buttonItemTeamPlanner.Click += (sender, e) => this.SwitchToView(this.Lang.ValueForKey("kView_Team_Planner"), true);
            // 
            // buttonItemResourceSheet
            // 
            this.buttonItemResourceSheet.Name = "buttonItemResourceSheet";
            this.buttonItemResourceSheet.Click += (sender, e) => this.SwitchToView(this.Lang.ValueForKey("kView_Resource_Sheet"), true);
            // 
            // buttonResourceUsage
            // 
            this.buttonResourceUsage.Name = "buttonResourceUsage";
            this.buttonResourceUsage.Click += (sender, e) => this.SwitchToView(this.Lang.ValueForKey("kView_Resource_Usage"), true);
            // 
            // buttonOtherResourceViews
            // 
            this.buttonOtherResourceViews.Name = "buttonOtherResourceViews";
            this.buttonOtherResourceViews.Click += (sender, e) => this.otherResViewCustomUserControlWithPopover.ShowPopover();
            // 
            // buttonViewsResourceForm
            // 
            this.buttonViewsResourceForm.Name = "buttonViewsResourceForm";
            this.buttonViewsResourceForm.Click += (sender, e) => this.SwitchToView(this.Lang.ValueForKey("kView_Resource_Form"), true);
            // 
            // buttonrViewsResourceGraph
            // 
            this.buttonrViewsResourceGraph.Name = "buttonrViewsResourceGraph";
            this.buttonrViewsResourceGraph.Click += (sender, e) => this.SwitchToView(this.Lang.ValueForKey("kView_Resource_Graph"), true);
            // 
            // buttonItemMoreViews
            // 
            this.buttonItemMoreViews.Name = "buttonItemMoreViews";
            this.buttonItemMoreViews.Click += new System.EventHandler(this.buttonItemMoreViews_Click);
            // 
            // itemContainerViewsTaskBuiltin, itemContainerViewsTaskCustom
            // 
            this.itemContainerViewsTaskBuiltin.Name = "itemContainerViewsTaskBuiltin";
            this.itemContainerViewsTaskCustom.Name = "itemContainerViewsTaskCustom";
            // 
            // buttonItemViewsResourceGallery
            // 
            this.labelItemViewsResourceBuiltin.Name = "labelItemViewsResourceBuiltin";
            this.itemContainerViewsResourceBuiltin.Name = "itemContainerViewsResourceBuiltin";
            this.labelItemViewsResourceCustom.Name = "labelItemViewsResourceCustom";
            this.itemContainerViewsResourceCustom.Name = "itemContainerViewsResourceCustom";
            this.buttonItemViewsResourceGallery.Name = "buttonItemViewsResourceGallery";
            this.buttonItemViewsResourceGallery.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItemViewsResourceBuiltin,
            this.itemContainerViewsResourceBuiltin,
            this.labelItemViewsResourceCustom,
            this.itemContainerViewsResourceCustom});
            // 
            // otherResourceViewsPopverContainerButton
            // 
            this.otherResourceViewsPopverContainerButton.Name = "otherResourceViewsPopverContainerButton";
            this.otherResourceViewsPopverContainerButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemViewsResourceGallery,
            this.buttonViewsResourceForm,
            this.buttonrViewsResourceGraph,
            this.buttonItemMoreViews});
            // 
            // otherResViewCustomUserControlWithPopover
            // 
            this.otherResViewCustomUserControlWithPopover.Name = "otherResViewCustomUserControlWithPopover";
            // 
            // m_userControlResourceUsageAndOtherViews
            // 
            this.m_userControlResourceUsageAndOtherViews.Name = "m_userControlResourceUsageAndOtherViews";
            this.m_userControlResourceUsageAndOtherViews.Size = new System.Drawing.Size(150, 90);
            this.m_userControlResourceUsageAndOtherViews.Controls.Add(this.buttonResourceUsage);
            this.m_userControlResourceUsageAndOtherViews.Controls.Add(this.otherResViewCustomUserControlWithPopover);
            // 
            // controlContainerItemResourceViews
            // 
            this.controlContainerItemResourceViews.Name = "controlContainerItemResourceViews";
            this.controlContainerItemResourceViews.Control = this.m_userControlResourceUsageAndOtherViews;
            // 
            // ribbonBarResourceViews
            // 
            this.ribbonBarResourceViews.Name = "ribbonBarResourceViews";
            this.ribbonBarResourceViews.AutoSize = true;
            this.ribbonBarResourceViews.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarResourceViews.TitleVisible = false;
            this.ribbonBarResourceViews.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTeamPlanner,
            this.buttonItemResourceSheet,
            this.controlContainerItemResourceViews});
            // 
            // ribbonViewAgileGroup
            // 
            this.ribbonViewAgileGroup.Name = "ribbonViewAgileGroup";
            this.ribbonViewAgileGroup.AutoSize = true;
            // 
            // buttonItemGanttChart
            // 
            this.buttonItemGanttChart.Name = "buttonItemGanttChart";
            // 
            // ribbonBarView
            // 
            this.ribbonBarView.Name = "ribbonBarView";
            this.ribbonBarView.AutoSize = true;
            this.ribbonBarView.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarView.TitleVisible = false;
            this.ribbonBarView.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemGanttChart});
            // 
            // ribbonBarReportsNewVisualReport
            // 
            this.ribbonBarReportsNewVisualReport.Name = "ribbonBarReportsNewVisualReport";
            this.ribbonBarReportsNewVisualReport.AutoSize = true;
            this.ribbonBarReportsNewVisualReport.NewReport.Click += (sender, e) => { if ((this.AllViews[_reportDesignerName] as Screens.Report_Designer.SReportDesigner)?.NewReport() == true) this.SwitchToView(_reportDesignerName, true); };
            // 
            // ribbonBarReportsView
            // 
            this.ribbonBarReportsView.Name = "ribbonBarReportsView";
            this.ribbonBarReportsView.AutoSize = true;
            // 
            // ribbonBarReportsProject
            // 
            this.ribbonBarReportsProject.Name = "ribbonBarReportsProject";
            this.ribbonBarReportsProject.AutoSize = true;
            // 
            // ribbonBarReportStatus
            // 
            this.ribbonBarReportStatus.Name = "ribbonBarReportStatus";
            this.ribbonBarReportStatus.AutoSize = true;
            // 
            // buttonItemExportPDF
            // 
            this.buttonItemExportPDF.Name = "buttonItemExportPDF";
            this.buttonItemExportPDF.Click += (sender, e) => this.ExportView(true);
            // 
            // buttonItemExportCalendar
            // 
            this.buttonItemExportCalendar.Name = "buttonItemExportCalendar";
            this.buttonItemExportCalendar.Click += (sender, e) => this.ExportTasksToCalendar();
            // 
            // buttonItemExportExcel
            // 
            this.buttonItemExportExcel.Name = "buttonItemExportExcel";
            this.buttonItemExportExcel.Click += (sender, e) => this.ExportToExcel();
            // 
            // buttonItemExportMPP
            // 
            this.buttonItemExportMPP.Name = "buttonItemExportMPP";
            // 
            // buttonItemExportPowerPoint
            // 
            this.buttonItemExportPowerPoint.Name = "buttonItemExportPowerPoint";
            // 
            // buttonItemExportImage
            // 
            this.buttonItemExportImage.Name = "buttonItemExportImage";
            this.buttonItemExportImage.Click += (sender, e) => this.ExportView(false);
            // 
            // buttonItemExportXML
            // 
            this.buttonItemExportXML.Name = "buttonItemExportXML";
            // 
            // buttonItemExportDashboard
            // 
            this.buttonItemExportDashboard.Name = "buttonItemExportDashboard";
            // 
            // galleryContainerExport
            // 
            this.galleryContainerExport.Name = "galleryContainerExport";
            this.galleryContainerExport.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemExportPDF,
            this.buttonItemExportCalendar,
            this.buttonItemExportExcel,
            this.buttonItemExportMPP,
            this.buttonItemExportPowerPoint,
            this.buttonItemExportImage,
            this.buttonItemExportXML,
            this.buttonItemExportDashboard});
            // 
            // buttonItemExport
            // 
            this.buttonItemExport.Name = "buttonItemExport";
            this.buttonItemExport.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerExport});
            // 
            // buttonItemEmail
            // 
            this.buttonItemEmail.Name = "buttonItemEmail";
            // 
            // buttonItemEmailLink
            // 
            this.buttonItemEmailLink.Name = "buttonItemEmailLink";
            // 
            // buttonItemShareLink
            // 
            this.buttonItemShareLink.Name = "buttonItemShareLink";
            this.buttonItemShareLink.Click += (sender, e) => this.ShowShareDialog(Velvario.GalraLix.src.Utils.HTrack.Events.HPP_WhyUpgrade_Share_Ribbon);
            // 
            // buttonItemTaskUpdate
            // 
            this.buttonItemTaskUpdate.Name = "buttonItemTaskUpdate";
            this.buttonItemTaskUpdate.Click += new System.EventHandler(this.buttonItemTaskUpdate_Click);
            // 
            // ribbonBarShareShare
            // 
            this.ribbonBarShareShare.Name = "ribbonBarShareShare";
            this.ribbonBarShareShare.AutoSize = true;
            this.ribbonBarShareShare.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarShareShare.TitleVisible = false;
            this.ribbonBarShareShare.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemExport,
            this.buttonItemEmail,
            this.buttonItemEmailLink,
            this.buttonItemShareLink,
            this.buttonItemTaskUpdate});
            // 
            // ribbonBarFormat
            // 
            this.ribbonBarFormat.Name = "ribbonBarFormat";
            this.ribbonBarFormat.AutoSize = true;
            this.ribbonBarFormat.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFont,
            this.buttonItemLanguage});
            // 
            // buttonItemFont
            // 
            this.buttonItemFont.Name = "buttonItemFont";
            // 
            // buttonItemLanguage
            // 
            this.buttonItemLanguage.Name = "buttonItemLanguage";
            // 
            // ribbonBarFormatColumns
            // 
            this.ribbonBarFormatColumns.Name = "ribbonBarFormatColumns";
            this.ribbonBarFormatColumns.AutoSize = true;
            // 
            // showOutlineNumberCheckbox
            // 
            this.showOutlineNumberCheckbox.Name = "showOutlineNumberCheckbox";
            this.showOutlineNumberCheckbox.Location = new System.Drawing.Point(6, 12);
            this.showOutlineNumberCheckbox.Size = new System.Drawing.Size(250, 30);
            this.showOutlineNumberCheckbox.CheckedChanged += new System.EventHandler(this.ShowOutlineNumberCheckbox_CheckedChanged);
            // 
            // showProjectSummaryCheckbox
            // 
            this.showProjectSummaryCheckbox.Name = "showProjectSummaryCheckbox";
            this.showProjectSummaryCheckbox.Location = new System.Drawing.Point(6, 48);
            this.showProjectSummaryCheckbox.Size = new System.Drawing.Size(250, 30);
            this.showProjectSummaryCheckbox.CheckedChanged += new System.EventHandler(this.ShowSummaryCheckbox_CheckedChanged);
            // 
            // m_userControlRibbonBarFormatCheckBoxes
            // 
            this.m_userControlRibbonBarFormatCheckBoxes.Name = "m_userControlRibbonBarFormatCheckBoxes";
            this.m_userControlRibbonBarFormatCheckBoxes.Size = new System.Drawing.Size(260, 90);
            this.m_userControlRibbonBarFormatCheckBoxes.Controls.Add(this.showOutlineNumberCheckbox);
            this.m_userControlRibbonBarFormatCheckBoxes.Controls.Add(this.showProjectSummaryCheckbox);
            // 
            // controlContainerItemFormatCheckBoxes
            // 
            this.controlContainerItemFormatCheckBoxes.Name = "controlContainerItemFormatCheckBoxes";
            this.controlContainerItemFormatCheckBoxes.Control = this.m_userControlRibbonBarFormatCheckBoxes;
            // 
            // ribbonBarFormatCheckBoxesContainer
            // 
            this.ribbonBarFormatCheckBoxesContainer.Name = "ribbonBarFormatCheckBoxesContainer";
            this.ribbonBarFormatCheckBoxesContainer.AutoSize = true;
            this.ribbonBarFormatCheckBoxesContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarFormatCheckBoxesContainer.TitleVisible = false;
            this.ribbonBarFormatCheckBoxesContainer.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItemFormatCheckBoxes});
            // 
            // ribbonBarFormatMore
            // 
            this.ribbonBarFormatMore.Name = "ribbonBarFormatMore";
            this.ribbonBarFormatMore.AutoSize = true;
            // 
            // ribbonBarFormatGanttChartStyle
            // 
            this.ribbonBarFormatGanttChartStyle.Name = "ribbonBarFormatGanttChartStyle";
            this.ribbonBarFormatGanttChartStyle.AutoSize = true;
            this.ribbonBarFormatGanttChartStyle.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarFormatGanttChartStyle.TitleVisible = false;
            // 
            // buttonItemCopyFullSize
            // 
            this.buttonItemCopyFullSize.Name = "buttonItemCopyFullSize";
            // 
            // fontControllerTimeline
            // 
            this.fontControllerTimeline.Name = "fontControllerTimeline";
            this.fontControllerTimeline.Size = new System.Drawing.Size(190, 90);
            // 
            // controlContainerItemTimelineFont
            // 
            this.controlContainerItemTimelineFont.Name = "controlContainerItemTimelineFont";
            this.controlContainerItemTimelineFont.Control = this.fontControllerTimeline;
            // 
            // ribbonBarTimelineFormatFont
            // 
            this.ribbonBarTimelineFormatFont.Name = "ribbonBarTimelineFormatFont";
            this.ribbonBarTimelineFormatFont.AutoSize = true;
            this.ribbonBarTimelineFormatFont.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarTimelineFormatFont.TitleVisible = false;
            this.ribbonBarTimelineFormatFont.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItemTimelineFont});
            // 
            // buttonItemTimeLineFormatTextStyle
            // 
            this.buttonItemTimeLineFormatTextStyle.Name = "buttonItemTimeLineFormatTextStyle";
            this.buttonItemTimeLineFormatTextStyle.Click += (sender, e) => this._timelineScreen.Controller.ShowTextStylesDialog();
            // 
            // ribbonBarTimelineFormatStyles
            // 
            this.ribbonBarTimelineFormatStyles.Name = "ribbonBarTimelineFormatStyles";
            this.ribbonBarTimelineFormatStyles.AutoSize = true;
            this.ribbonBarTimelineFormatStyles.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarTimelineFormatStyles.TitleVisible = false;
            this.ribbonBarTimelineFormatStyles.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTimeLineFormatTextStyle});
            // 
            // ribbonBarTimelineDate
            // 
            this.ribbonBarTimelineDate.Name = "ribbonBarTimelineDate";
            // 
            // ribbonBarTimelineFormatDate
            // 
            this.ribbonBarTimelineFormatDate.Name = "ribbonBarTimelineFormatDate";
            this.ribbonBarTimelineFormatDate.AutoSize = true;
            this.ribbonBarTimelineFormatDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarTimelineFormatDate.TitleVisible = false;
            this.ribbonBarTimelineFormatDate.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonBarTimelineDate});
            // 
            // ribbonBarTimelineFormatTask
            // 
            this.ribbonBarTimelineFormatTask.Name = "ribbonBarTimelineFormatTask";
            this.ribbonBarTimelineFormatTask.AutoSize = true;
            // 
            // ribbonBarTimelineDisplay
            // 
            this.ribbonBarTimelineDisplay.Name = "ribbonBarTimelineDisplay";
            this.ribbonBarTimelineDisplay.AutoSize = true;
            // 
            // buttonItemCopyVisible
            // 
            this.buttonItemCopyVisible.Name = "buttonItemCopyVisible";
            this.buttonItemCopyVisible.Click += async (sender, e) => await this._timelineScreen.Controller.CopyAsImageVisibleToClipboard();
            // 
            // buttonItemCopyTimelineFullSize
            // 
            this.buttonItemCopyTimelineFullSize.Name = "buttonItemCopyTimelineFullSize";
            this.buttonItemCopyTimelineFullSize.Click += async (sender, e) => await this._timelineScreen.Controller.CopyAsImageFullSizeToClipboard();
            // 
            // galleryContainerCopyTimeline
            // 
            this.galleryContainerCopyTimeline.Name = "galleryContainerCopyTimeline";
            this.galleryContainerCopyTimeline.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemCopyVisible,
            this.buttonItemCopyTimelineFullSize});
            // 
            // buttonItemTimeLineFormatCopy
            // 
            this.buttonItemTimeLineFormatCopy.Name = "buttonItemTimeLineFormatCopy";
            this.buttonItemTimeLineFormatCopy.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerCopyTimeline});
            // 
            // buttonItemTimeLineFormatShare
            // 
            this.buttonItemTimeLineFormatShare.Name = "buttonItemTimeLineFormatShare";
            this.buttonItemTimeLineFormatShare.Click += (sender, e) => this.ShowShareDialog(Velvario.GalraLix.src.Utils.HTrack.Events.HPP_WhyUpgrade_Share_Ribbon);
            // 
            // ribbonBarTimelineFormatShare
            // 
            this.ribbonBarTimelineFormatShare.Name = "ribbonBarTimelineFormatShare";
            this.ribbonBarTimelineFormatShare.AutoSize = true;
            this.ribbonBarTimelineFormatShare.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarTimelineFormatShare.TitleVisible = false;
            this.ribbonBarTimelineFormatShare.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTimeLineFormatCopy,
            this.buttonItemTimeLineFormatShare});
            // 
            // ribbonBarTimelineFormatExistingTask
            // 
            this.ribbonBarTimelineFormatExistingTask.Name = "ribbonBarTimelineFormatExistingTask";
            this.ribbonBarTimelineFormatExistingTask.AutoSize = true;
            this.ribbonBarTimelineFormatExistingTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarTimelineFormatExistingTask.TitleVisible = false;
            // 
            // labelTimelineFormat
            // 
            this.labelTimelineFormat.Name = "labelTimelineFormat";
            // 
            // buttonItemDesignInsertImage
            // 
            this.buttonItemDesignInsertImage.Name = "buttonItemDesignInsertImage";
            this.buttonItemDesignInsertImage.Click += (sender, e) => (this.activeView as Screens.Report_Designer.SReportDesigner)?.InsertImage();
            // 
            // buttonItemDesignInsertChart
            // 
            this.buttonItemDesignInsertChart.Name = "buttonItemDesignInsertChart";
            this.buttonItemDesignInsertChart.Click += (sender, e) => (this.activeView as Screens.Report_Designer.SReportDesigner)?.InsertChart();
            // 
            // buttonItemDesignInsertTable
            // 
            this.buttonItemDesignInsertTable.Name = "buttonItemDesignInsertTable";
            this.buttonItemDesignInsertTable.Click += (sender, e) => (this.activeView as Screens.Report_Designer.SReportDesigner)?.InsertTable();
            // 
            // buttonItemDesignInsertTextBox
            // 
            this.buttonItemDesignInsertTextBox.Name = "buttonItemDesignInsertTextBox";
            this.buttonItemDesignInsertTextBox.Click += (sender, e) => (this.activeView as Screens.Report_Designer.SReportDesigner)?.InsertTextBox();
            // 
            // buttonItemDesignRenameReport
            // 
            this.buttonItemDesignRenameReport.Name = "buttonItemDesignRenameReport";
            this.buttonItemDesignRenameReport.Click += (sender, e) => (this.activeView as Screens.Report_Designer.SReportDesigner)?.RenameReport();
            // 
            // buttonItemDesignReportsOrganiser
            // 
            this.buttonItemDesignReportsOrganiser.Name = "buttonItemDesignReportsOrganiser";
            // 
            // buttonItemDesignPageBreaks
            // 
            this.buttonItemDesignPageBreaks.Name = "buttonItemDesignPageBreaks";
            this.buttonItemDesignPageBreaks.Click += (sender, e) => (this.activeView as Screens.Report_Designer.SReportDesigner)?.TogglePageBreaks();
            // 
            // buttonItemDesignPageSetup
            // 
            this.buttonItemDesignPageSetup.Name = "buttonItemDesignPageSetup";
            // 
            // ribbonBarDesignInsert
            // 
            this.ribbonBarDesignInsert.Name = "ribbonBarDesignInsert";
            this.ribbonBarDesignInsert.AutoSize = true;
            this.ribbonBarDesignInsert.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarDesignInsert.TitleVisible = false;
            this.ribbonBarDesignInsert.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDesignInsertImage,
            this.buttonItemDesignInsertChart,
            this.buttonItemDesignInsertTable,
            this.buttonItemDesignInsertTextBox});
            // 
            // ribbonBarDesignReportEdit
            // 
            this.ribbonBarDesignReportEdit.Name = "ribbonBarDesignReportEdit";
            this.ribbonBarDesignReportEdit.AutoSize = true;
            this.ribbonBarDesignReportEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarDesignReportEdit.TitleVisible = false;
            this.ribbonBarDesignReportEdit.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDesignRenameReport,
            this.buttonItemDesignReportsOrganiser});
            // 
            // ribbonBarDesignPageEdit
            // 
            this.ribbonBarDesignPageEdit.Name = "ribbonBarDesignPageEdit";
            this.ribbonBarDesignPageEdit.AutoSize = true;
            this.ribbonBarDesignPageEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarDesignPageEdit.TitleVisible = false;
            this.ribbonBarDesignPageEdit.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDesignPageBreaks,
            this.buttonItemDesignPageSetup});
            // 
            // buttonItemSprintPlanningBoard
            // 
            this.buttonItemSprintPlanningBoard.Name = "buttonItemSprintPlanningBoard";
            this.buttonItemSprintPlanningBoard.Click += (sender, e) => this.SwitchToView(Lang.ValueForKey("kView_Sprint_Planning_Board"), true);
            // 
            // buttonItemSprintPlanningSheet
            // 
            this.buttonItemSprintPlanningSheet.Name = "buttonItemSprintPlanningSheet";
            // 
            // buttonItemCurrentSprintBoard
            // 
            this.buttonItemCurrentSprintBoard.Name = "buttonItemCurrentSprintBoard";
            this.buttonItemCurrentSprintBoard.Click += (sender, e) => this.SwitchToView(Lang.ValueForKey("kView_Current_Sprint_Board"), true);
            // 
            // buttonItemCurrentSprintSheet
            // 
            this.buttonItemCurrentSprintSheet.Name = "buttonItemCurrentSprintSheet";
            // 
            // buttonItemBacklogBoard
            // 
            this.buttonItemBacklogBoard.Name = "buttonItemBacklogBoard";
            this.buttonItemBacklogBoard.Click += (sender, e) => this.SwitchToView(Lang.ValueForKey("kView_Backlog_Board"), true);
            // 
            // buttonItemBacklogSheet
            // 
            this.buttonItemBacklogSheet.Name = "buttonItemBacklogSheet";
            // 
            // galleryContainerPlanning
            // 
            this.galleryContainerPlanning.Name = "galleryContainerPlanning";
            this.galleryContainerPlanning.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSprintPlanningBoard,
            this.buttonItemSprintPlanningSheet});
            // 
            // galleryContainerSprint
            // 
            this.galleryContainerSprint.Name = "galleryContainerSprint";
            this.galleryContainerSprint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemCurrentSprintBoard,
            this.buttonItemCurrentSprintSheet});
            // 
            // galleryContainerBacklog
            // 
            this.galleryContainerBacklog.Name = "galleryContainerBacklog";
            this.galleryContainerBacklog.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBacklogBoard,
            this.buttonItemBacklogSheet});
            // 
            // buttonItemPlanning
            // 
            this.buttonItemPlanning.Name = "buttonItemPlanning";
            this.buttonItemPlanning.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerPlanning});
            // 
            // buttonItemSprint
            // 
            this.buttonItemSprint.Name = "buttonItemSprint";
            this.buttonItemSprint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerSprint});
            // 
            // buttonItemBacklog
            // 
            this.buttonItemBacklog.Name = "buttonItemBacklog";
            this.buttonItemBacklog.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryContainerBacklog});
            // 
            // buttonItemScrumAll
            // 
            this.buttonItemScrumAll.Name = "buttonItemScrumAll";
            // 
            // buttonItemManage
            // 
            this.buttonItemManage.Name = "buttonItemManage";
            this.buttonItemManage.Click += new System.EventHandler(this.buttonItemManageSprints_Click);
            // 
            // buttonItemScrumAgile
            // 
            this.buttonItemScrumAgile.Name = "buttonItemScrumAgile";
            // 
            // buttonItemKanbanAll
            // 
            this.buttonItemKanbanAll.Name = "buttonItemKanbanAll";
            // 
            // buttonItemKanbanAgile
            // 
            this.buttonItemKanbanAgile.Name = "buttonItemKanbanAgile";
            // 
            // ribbonBarScrum
            // 
            this.ribbonBarScrum.Name = "ribbonBarScrum";
            this.ribbonBarScrum.AutoSize = true;
            this.ribbonBarScrum.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarScrum.TitleVisible = false;
            this.ribbonBarScrum.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPlanning,
            this.buttonItemSprint,
            this.buttonItemScrumAll,
            this.buttonItemManage,
            this.buttonItemScrumAgile});
            // 
            // ribbonBarKanban
            // 
            this.ribbonBarKanban.Name = "ribbonBarKanban";
            this.ribbonBarKanban.AutoSize = true;
            this.ribbonBarKanban.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarKanban.TitleVisible = false;
            this.ribbonBarKanban.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBacklog,
            this.buttonItemKanbanAll,
            this.buttonItemKanbanAgile});
            // 
            // buttonItemSplit
            // 
            this.buttonItemSplit.Name = "buttonItemSplit";
            this.buttonItemSplit.Click += new System.EventHandler(this.buttonItemSplit_Click);
            // 
            // buttonItemRemoveSplit
            // 
            this.buttonItemRemoveSplit.Name = "buttonItemRemoveSplit";
            this.buttonItemRemoveSplit.Click += new System.EventHandler(this.buttonItemRemoveSplit_Click);
            // 
            // buttonItemFullScreen
            // 
            this.buttonItemFullScreen.Name = "buttonItemFullScreen";
            // 
            // buttonItemViewBar
            // 
            this.buttonItemViewBar.Name = "buttonItemViewBar";
            this.buttonItemViewBar.Click += (sender, e) => { this.AppSettings.ShowViewBar = !this.listViewShortcuts.Visible; this.AppSettings.SaveOptions(); this.SetViewBarVisibility(); };
            // 
            // buttonItemFullScreenExit
            // 
            this.buttonItemFullScreenExit.Name = "buttonItemFullScreenExit";
            // 
            // ribbonBarWindow
            // 
            this.ribbonBarWindow.Name = "ribbonBarWindow";
            this.ribbonBarWindow.AutoSize = true;
            this.ribbonBarWindow.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarWindow.TitleVisible = false;
            this.ribbonBarWindow.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSplit,
            this.buttonItemRemoveSplit,
            this.buttonItemFullScreen,
            this.buttonItemViewBar});
            // 
            // buttonItemHelp
            // 
            this.buttonItemHelp.Name = "buttonItemHelp";
            // 
            // buttonItemRegister
            // 
            this.buttonItemRegister.Name = "buttonItemRegister";
            this.buttonItemRegister.Click += (sender, e) => { using (var register = new Register()) register.ShowDialog(); };
            // 
            // buttonItemAbout
            // 
            this.buttonItemAbout.Name = "buttonItemAbout";
            this.buttonItemAbout.Click += (sender, e) => { using (var about = new Velvario.GalraLix.Forms.About()) about.ShowDialog(); };
            // 
            // buttonItemTraining
            // 
            this.buttonItemTraining.Name = "buttonItemTraining";
            // 
            // buttonItemErix
            // 
            this.buttonItemErix.Name = "buttonItemErix";
            this.buttonItemErix.Click += (sender, e) => _ = this.ShowErixWithMessageAsync(ErixLaunchSource.RibbonChatWithErix, null);
            // 
            // ribbonBarHelp
            // 
            this.ribbonBarHelp.Name = "ribbonBarHelp";
            this.ribbonBarHelp.AutoSize = true;
            this.ribbonBarHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBarHelp.TitleVisible = false;
            this.ribbonBarHelp.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemHelp,
            this.buttonItemRegister,
            this.buttonItemAbout,
            this.buttonItemTraining,
            this.buttonItemErix});
            // 
            // tellMeRibbonButton
            // 
            this.tellMeRibbonButton.Name = "tellMeRibbonButton";
            // 
            // tellMeControlCombobox
            // 
            this.tellMeControlCombobox.Name = "tellMeControlCombobox";
            this.tellMeControlCombobox.Location = new System.Drawing.Point(3, 0);
            this.tellMeControlCombobox.Size = new System.Drawing.Size(248, 22);
            // 
            // tellMeTextBox
            // 
            this.tellMeTextBox.Name = "tellMeTextBox";
            this.tellMeTextBox.Location = new System.Drawing.Point(3, 0);
            this.tellMeTextBox.Size = new System.Drawing.Size(248, 22);
            // 
            // tellMeUserControl
            // 
            this.tellMeUserControl.Name = "tellMeUserControl";
            this.tellMeUserControl.Size = new System.Drawing.Size(251, 24);
            this.tellMeUserControl.Controls.Add(this.tellMeRibbonButton);
            this.tellMeUserControl.Controls.Add(this.tellMeTextBox);
            this.tellMeUserControl.Controls.Add(this.tellMeControlCombobox);
            // 
            // tellMeUserControlContainer
            // 
            this.tellMeUserControlContainer.Name = "tellMeUserControlContainer";
            this.tellMeUserControlContainer.Control = this.tellMeUserControl;
            this.tellMeUserControlContainer.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            // 
            // qatViewsComboBox
            // 
            this.qatViewsComboBox.Name = "qatViewsComboBox";
            // 
            // buttonItemQatSave
            // 
            this.buttonItemQatSave.Name = "buttonItemQatSave";
            this.buttonItemQatSave.Click += (sender, e) => this.SaveQat();
            // 
            // buttonItemQatUndo
            // 
            this.buttonItemQatUndo.Name = "buttonItemQatUndo";
            this.buttonItemQatUndo.Click += (sender, e) => this.Undo();
            // 
            // buttonItemQatRedo
            // 
            this.buttonItemQatRedo.Name = "buttonItemQatRedo";
            this.buttonItemQatRedo.Click += (sender, e) => this.Redo();
            // 
            // chatErixButton
            // 
            this.chatErixButton.Name = "chatErixButton";
            this.chatErixButton.Click += (sender, e) => _ = this.ShowErixWithMessageAsync(ErixLaunchSource.RibbonChatWithErix, null);
            // 
            // exitQatButton
            // 
            this.exitQatButton.Name = "exitQatButton";
            this.exitQatButton.Visible = false;
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            // 
            // buttonItemUndo
            // 
            this.buttonItemUndo.Name = "buttonItemUndo";
            // 
            // buttonItemRedo
            // 
            this.buttonItemRedo.Name = "buttonItemRedo";
            // 
            // buttonItemUPSManage
            // 
            this.buttonItemUPSManage.Name = "buttonItemUPSManage";
            this.buttonItemUPSManage.Click += new System.EventHandler(this.buttonItemUPSManage_Click);
            // 
            // buttonItemUPSTeamMembers
            // 
            this.buttonItemUPSTeamMembers.Name = "buttonItemUPSTeamMembers";
            // 
            // buttonItemUPSMyTasks
            // 
            this.buttonItemUPSMyTasks.Name = "buttonItemUPSMyTasks";
            // 
            // superTabControlPanelHome
            // 
            this.superTabControlPanelHome.Name = "superTabControlPanelHome";
            this.superTabControlPanelHome.AutoScroll = true;
            this.superTabControlPanelHome.Controls.Add(this.labelXHomeTab);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeNewProject);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeNewFromTemplate);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeNewUsingGlobalSettings);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeProjects);
            this.superTabControlPanelHome.Controls.Add(this.labelXHomeProjects);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeTeam);
            this.superTabControlPanelHome.Controls.Add(this.labelXHomeTeam);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeDashBoard);
            this.superTabControlPanelHome.Controls.Add(this.labelXHomeDashBoard);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeAccount);
            this.superTabControlPanelHome.Controls.Add(this.labelXHomeAccount);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeMyTasks);
            this.superTabControlPanelHome.Controls.Add(this.labelXHomeMyTasks);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomePortfolios);
            this.superTabControlPanelHome.Controls.Add(this.labelXHomePortfolios);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeEnterpriseReports);
            this.superTabControlPanelHome.Controls.Add(this.labelXHomeEnterpriseReports);
            this.superTabControlPanelHome.Controls.Add(this.buttonXHomeTimeEntries);
            this.superTabControlPanelHome.Controls.Add(this.labelXHomeTimeEntries);
            // 
            // labelXHomeTab
            // 
            this.labelXHomeTab.Name = "labelXHomeTab";
            this.labelXHomeTab.Location = new System.Drawing.Point(30, 20);
            this.labelXHomeTab.Size = new System.Drawing.Size(500, 40);
            this.labelXHomeTab.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXHomeNewProject
            // 
            this.buttonXHomeNewProject.Name = "buttonXHomeNewProject";
            this.buttonXHomeNewProject.Location = new System.Drawing.Point(30, 80);
            this.buttonXHomeNewProject.Size = new System.Drawing.Size(160, 90);
            this.buttonXHomeNewProject.Click += (sender, e) => { this.CloseBackstage(); this.ConfirmationDialog(null, true, () => this.FileNew()); };
            // 
            // buttonXHomeNewFromTemplate
            // 
            this.buttonXHomeNewFromTemplate.Name = "buttonXHomeNewFromTemplate";
            this.buttonXHomeNewFromTemplate.Location = new System.Drawing.Point(200, 80);
            this.buttonXHomeNewFromTemplate.Size = new System.Drawing.Size(160, 90);
            // 
            // buttonXHomeNewUsingGlobalSettings
            // 
            this.buttonXHomeNewUsingGlobalSettings.Name = "buttonXHomeNewUsingGlobalSettings";
            this.buttonXHomeNewUsingGlobalSettings.Location = new System.Drawing.Point(370, 80);
            this.buttonXHomeNewUsingGlobalSettings.Size = new System.Drawing.Size(160, 90);
            // 
            // buttonXHomeProjects
            // 
            this.buttonXHomeProjects.Name = "buttonXHomeProjects";
            this.buttonXHomeProjects.Location = new System.Drawing.Point(30, 190);
            this.buttonXHomeProjects.Size = new System.Drawing.Size(120, 60);
            this.buttonXHomeProjects.Click += (sender, e) => this.OpenFromDrive365(sender, e);
            // 
            // labelXHomeProjects
            // 
            this.labelXHomeProjects.Name = "labelXHomeProjects";
            this.labelXHomeProjects.Location = new System.Drawing.Point(166, 190);
            this.labelXHomeProjects.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXHomeTeam
            // 
            this.buttonXHomeTeam.Name = "buttonXHomeTeam";
            this.buttonXHomeTeam.Location = new System.Drawing.Point(30, 260);
            this.buttonXHomeTeam.Size = new System.Drawing.Size(120, 60);
            this.buttonXHomeTeam.Click += (sender, e) => { this.CloseBackstage(); Velvario.GalraLix.src.Forms.BRAVAREN.TeamMembersDialog.Show(); };
            // 
            // labelXHomeTeam
            // 
            this.labelXHomeTeam.Name = "labelXHomeTeam";
            this.labelXHomeTeam.Location = new System.Drawing.Point(166, 260);
            this.labelXHomeTeam.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXHomeDashBoard
            // 
            this.buttonXHomeDashBoard.Name = "buttonXHomeDashBoard";
            this.buttonXHomeDashBoard.Location = new System.Drawing.Point(30, 330);
            this.buttonXHomeDashBoard.Size = new System.Drawing.Size(120, 60);
            this.buttonXHomeDashBoard.Click += (sender, e) => { this.CloseBackstage(); this.ribbonBarReportsProject.Dashboard.RaiseClick(); };
            // 
            // labelXHomeDashBoard
            // 
            this.labelXHomeDashBoard.Name = "labelXHomeDashBoard";
            this.labelXHomeDashBoard.Location = new System.Drawing.Point(166, 330);
            this.labelXHomeDashBoard.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXHomeAccount
            // 
            this.buttonXHomeAccount.Name = "buttonXHomeAccount";
            this.buttonXHomeAccount.Location = new System.Drawing.Point(30, 400);
            this.buttonXHomeAccount.Size = new System.Drawing.Size(120, 60);
            this.buttonXHomeAccount.Click += (sender, e) => this.superTabBackstage.SelectedTab = this.superTabItemAccount;
            // 
            // labelXHomeAccount
            // 
            this.labelXHomeAccount.Name = "labelXHomeAccount";
            this.labelXHomeAccount.Location = new System.Drawing.Point(166, 400);
            this.labelXHomeAccount.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXHomeMyTasks
            // 
            this.buttonXHomeMyTasks.Name = "buttonXHomeMyTasks";
            this.buttonXHomeMyTasks.Location = new System.Drawing.Point(30, 470);
            this.buttonXHomeMyTasks.Size = new System.Drawing.Size(120, 60);
            this.buttonXHomeMyTasks.Click += (sender, e) => { this.CloseBackstage(); using (var dialog = new Velvario.GalraLix.src.Forms.BRAVAREN.MyTasksDialog()) dialog.ShowDialog(this); };
            // 
            // labelXHomeMyTasks
            // 
            this.labelXHomeMyTasks.Name = "labelXHomeMyTasks";
            this.labelXHomeMyTasks.Location = new System.Drawing.Point(166, 470);
            this.labelXHomeMyTasks.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXHomePortfolios
            // 
            this.buttonXHomePortfolios.Name = "buttonXHomePortfolios";
            this.buttonXHomePortfolios.Location = new System.Drawing.Point(30, 540);
            this.buttonXHomePortfolios.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXHomePortfolios
            // 
            this.labelXHomePortfolios.Name = "labelXHomePortfolios";
            this.labelXHomePortfolios.Location = new System.Drawing.Point(166, 540);
            this.labelXHomePortfolios.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXHomeEnterpriseReports
            // 
            this.buttonXHomeEnterpriseReports.Name = "buttonXHomeEnterpriseReports";
            this.buttonXHomeEnterpriseReports.Location = new System.Drawing.Point(30, 610);
            this.buttonXHomeEnterpriseReports.Size = new System.Drawing.Size(120, 60);
            this.buttonXHomeEnterpriseReports.Click += (sender, e) => { this.CloseBackstage(); this.ribbonBarReportStatus.EnterpriseReports.MouseDownRaise(); };
            // 
            // labelXHomeEnterpriseReports
            // 
            this.labelXHomeEnterpriseReports.Name = "labelXHomeEnterpriseReports";
            this.labelXHomeEnterpriseReports.Location = new System.Drawing.Point(166, 610);
            this.labelXHomeEnterpriseReports.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXHomeTimeEntries
            // 
            this.buttonXHomeTimeEntries.Name = "buttonXHomeTimeEntries";
            this.buttonXHomeTimeEntries.Location = new System.Drawing.Point(30, 680);
            this.buttonXHomeTimeEntries.Size = new System.Drawing.Size(120, 60);
            this.buttonXHomeTimeEntries.Click += (sender, e) => { this.CloseBackstage(); this.buttonTimeEntriesRibbonBar.RaiseClick(); };
            // 
            // labelXHomeTimeEntries
            // 
            this.labelXHomeTimeEntries.Name = "labelXHomeTimeEntries";
            this.labelXHomeTimeEntries.Location = new System.Drawing.Point(166, 680);
            this.labelXHomeTimeEntries.Size = new System.Drawing.Size(420, 60);
            // 
            // superTabItemHome
            // 
            this.superTabItemHome.Name = "superTabItemHome";
            this.superTabItemHome.AttachedControl = this.superTabControlPanelHome;
            // 
            // superTabControlPanelInfo
            // 
            this.superTabControlPanelInfo.Name = "superTabControlPanelInfo";
            this.superTabControlPanelInfo.Controls.Add(this.labelXInfoTab);
            this.superTabControlPanelInfo.Controls.Add(this.buttonXInfoProjectInfo);
            this.superTabControlPanelInfo.Controls.Add(this.labelXInfoProjectInfo);
            this.superTabControlPanelInfo.Controls.Add(this.buttonXInfoProjectStatistics);
            this.superTabControlPanelInfo.Controls.Add(this.labelXInfoProjectStatistics);
            this.superTabControlPanelInfo.Controls.Add(this.buttonXInfoProjectActivity);
            this.superTabControlPanelInfo.Controls.Add(this.labelXInfoProjectActivity);
            this.superTabControlPanelInfo.Controls.Add(this.buttonXInfoProjectOptions);
            this.superTabControlPanelInfo.Controls.Add(this.labelXInfoProjectOptions);
            this.superTabControlPanelInfo.Controls.Add(this.labelXInfoTabProjectStatus);
            this.superTabControlPanelInfo.Controls.Add(this.buttonXInfoProjectGoals);
            this.superTabControlPanelInfo.Controls.Add(this.labelXInfoProjectGoals);
            this.superTabControlPanelInfo.Controls.Add(this.buttonXInfoProjectStatusReport);
            this.superTabControlPanelInfo.Controls.Add(this.labelXInfoProjectStatusReport);
            // 
            // labelXInfoTab
            // 
            this.labelXInfoTab.Name = "labelXInfoTab";
            this.labelXInfoTab.Location = new System.Drawing.Point(30, 20);
            this.labelXInfoTab.Size = new System.Drawing.Size(500, 40);
            this.labelXInfoTab.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXInfoProjectInfo
            // 
            this.buttonXInfoProjectInfo.Name = "buttonXInfoProjectInfo";
            this.buttonXInfoProjectInfo.Click += (sender, e) => { this.CloseBackstage(); this.ShowOptionsDialog(Velvario.GalraLix.Forms.OptionsDialog.Tab.PROJECT_INFO); };
            this.buttonXInfoProjectInfo.Location = new System.Drawing.Point(30, 80);
            this.buttonXInfoProjectInfo.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXInfoProjectInfo
            // 
            this.labelXInfoProjectInfo.Name = "labelXInfoProjectInfo";
            this.labelXInfoProjectInfo.Location = new System.Drawing.Point(166, 80);
            this.labelXInfoProjectInfo.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXInfoProjectStatistics
            // 
            this.buttonXInfoProjectStatistics.Name = "buttonXInfoProjectStatistics";
            this.buttonXInfoProjectStatistics.Location = new System.Drawing.Point(30, 150);
            this.buttonXInfoProjectStatistics.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXInfoProjectStatistics
            // 
            this.labelXInfoProjectStatistics.Name = "labelXInfoProjectStatistics";
            this.labelXInfoProjectStatistics.Location = new System.Drawing.Point(166, 150);
            this.labelXInfoProjectStatistics.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXInfoProjectActivity
            // 
            this.buttonXInfoProjectActivity.Name = "buttonXInfoProjectActivity";
            this.buttonXInfoProjectActivity.Location = new System.Drawing.Point(30, 220);
            this.buttonXInfoProjectActivity.Size = new System.Drawing.Size(120, 60);
            this.buttonXInfoProjectActivity.Click += (sender, e) => { this.CloseBackstage(); this.ribbonBarReportStatus.UserActivity.MouseDownRaise(); };
            // 
            // labelXInfoProjectActivity
            // 
            this.labelXInfoProjectActivity.Name = "labelXInfoProjectActivity";
            this.labelXInfoProjectActivity.Location = new System.Drawing.Point(166, 220);
            this.labelXInfoProjectActivity.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXInfoProjectOptions
            // 
            this.buttonXInfoProjectOptions.Name = "buttonXInfoProjectOptions";
            this.buttonXInfoProjectOptions.Location = new System.Drawing.Point(30, 290);
            this.buttonXInfoProjectOptions.Size = new System.Drawing.Size(120, 60);
            this.buttonXInfoProjectOptions.Click += (sender, e) => { this.CloseBackstage(); this.ShowOptionsDialog(Velvario.GalraLix.Forms.OptionsDialog.Tab.GENERAL_SETTINGS); };
            // 
            // labelXInfoProjectOptions
            // 
            this.labelXInfoProjectOptions.Name = "labelXInfoProjectOptions";
            this.labelXInfoProjectOptions.Location = new System.Drawing.Point(166, 290);
            this.labelXInfoProjectOptions.Size = new System.Drawing.Size(420, 60);
            // 
            // labelXInfoTabProjectStatus
            // 
            this.labelXInfoTabProjectStatus.Name = "labelXInfoTabProjectStatus";
            this.labelXInfoTabProjectStatus.Location = new System.Drawing.Point(30, 370);
            this.labelXInfoTabProjectStatus.Size = new System.Drawing.Size(500, 30);
            // 
            // buttonXInfoProjectGoals
            // 
            this.buttonXInfoProjectGoals.Name = "buttonXInfoProjectGoals";
            this.buttonXInfoProjectGoals.Location = new System.Drawing.Point(30, 410);
            this.buttonXInfoProjectGoals.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXInfoProjectGoals
            // 
            this.labelXInfoProjectGoals.Name = "labelXInfoProjectGoals";
            this.labelXInfoProjectGoals.Location = new System.Drawing.Point(166, 410);
            this.labelXInfoProjectGoals.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXInfoProjectStatusReport
            // 
            this.buttonXInfoProjectStatusReport.Name = "buttonXInfoProjectStatusReport";
            this.buttonXInfoProjectStatusReport.Location = new System.Drawing.Point(30, 480);
            this.buttonXInfoProjectStatusReport.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXInfoProjectStatusReport
            // 
            this.labelXInfoProjectStatusReport.Name = "labelXInfoProjectStatusReport";
            this.labelXInfoProjectStatusReport.Location = new System.Drawing.Point(166, 480);
            this.labelXInfoProjectStatusReport.Size = new System.Drawing.Size(420, 60);
            // 
            // superTabItemInfo
            // 
            this.superTabItemInfo.Name = "superTabItemInfo";
            this.superTabItemInfo.AttachedControl = this.superTabControlPanelInfo;
            // 
            // superTabControlPanelNew
            // 
            this.superTabControlPanelNew.Name = "superTabControlPanelNew";
            this.superTabControlPanelNew.Controls.Add(this.newTabControl);
            // 
            // newTabControl
            // 
            this.newTabControl.Name = "newTabControl";
            this.newTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // superTabItemNew
            // 
            this.superTabItemNew.Name = "superTabItemNew";
            this.superTabItemNew.AttachedControl = this.superTabControlPanelNew;
            // 
            // superTabControlPanelOpen
            // 
            this.superTabControlPanelOpen.Name = "superTabControlPanelOpen";
            this.superTabControlPanelOpen.AutoScroll = true;
            this.superTabControlPanelOpen.Controls.Add(this.labelXOpenTab);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenRecent);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenDrive365);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenComputer);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenURL);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenProjectServerOrOnline);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenSharePoint);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenBox);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenOneDrive);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenDropbox);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenGoogleDrive);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenBaseCamp);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenSampleMPP);
            this.superTabControlPanelOpen.Controls.Add(this.buttonXOpenUnsaved);
            this.superTabControlPanelOpen.Controls.Add(this.panelOpenRecent);
            this.superTabControlPanelOpen.Controls.Add(this.panelOpenProjectServerOrOnline);
            this.superTabControlPanelOpen.Controls.Add(this.panelOpenSharepointServerOrOnline);
            // 
            // labelXOpenTab
            // 
            this.labelXOpenTab.Name = "labelXOpenTab";
            this.labelXOpenTab.Location = new System.Drawing.Point(30, 20);
            this.labelXOpenTab.Size = new System.Drawing.Size(260, 40);
            this.labelXOpenTab.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXOpenRecent
            // 
            this.buttonXOpenRecent.Name = "buttonXOpenRecent";
            this.buttonXOpenRecent.Location = new System.Drawing.Point(30, 80);
            this.buttonXOpenRecent.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenRecent.Click += (sender, e) => { this.panelOpenProjectServerOrOnline.Visible = false; this.panelOpenRecent.Visible = true; };
            // 
            // buttonXOpenDrive365
            // 
            this.buttonXOpenDrive365.Name = "buttonXOpenDrive365";
            this.buttonXOpenDrive365.Location = new System.Drawing.Point(30, 140);
            this.buttonXOpenDrive365.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenDrive365.Text = "Drive365";
            this.buttonXOpenDrive365.Click += (sender, e) => this.OpenFromDrive365(sender, e);
            // 
            // buttonXOpenComputer
            // 
            this.buttonXOpenComputer.Name = "buttonXOpenComputer";
            this.buttonXOpenComputer.Location = new System.Drawing.Point(30, 200);
            this.buttonXOpenComputer.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenComputer.Text = "Computer";
            this.buttonXOpenComputer.Click += (sender, e) => { this.CloseBackstage(); this.OpenLocalFile(); };
            // 
            // buttonXOpenURL
            // 
            this.buttonXOpenURL.Name = "buttonXOpenURL";
            this.buttonXOpenURL.Location = new System.Drawing.Point(30, 260);
            this.buttonXOpenURL.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenURL.Text = "URL";
            this.buttonXOpenURL.Click += (sender, e) => { this.CloseBackstage(); this.OpenFromURL(); };
            // 
            // buttonXOpenProjectServerOrOnline
            // 
            this.buttonXOpenProjectServerOrOnline.Name = "buttonXOpenProjectServerOrOnline";
            this.buttonXOpenProjectServerOrOnline.Location = new System.Drawing.Point(30, 320);
            this.buttonXOpenProjectServerOrOnline.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenProjectServerOrOnline.Click += (sender, e) => { this.panelOpenRecent.Visible = false; this.panelOpenProjectServerOrOnline.Visible = true; };
            // 
            // buttonXOpenSharePoint
            // 
            this.buttonXOpenSharePoint.Name = "buttonXOpenSharePoint";
            this.buttonXOpenSharePoint.Location = new System.Drawing.Point(30, 380);
            this.buttonXOpenSharePoint.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenSharePoint.Text = "SharePoint";
            this.buttonXOpenSharePoint.Click += (sender, e) => this.OpenFromSharepoint(sender, e);
            // 
            // buttonXOpenBox
            // 
            this.buttonXOpenBox.Name = "buttonXOpenBox";
            this.buttonXOpenBox.Location = new System.Drawing.Point(30, 440);
            this.buttonXOpenBox.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenBox.Text = "Box";
            this.buttonXOpenBox.Click += (sender, e) => this.OpenFromBox(sender, e);
            // 
            // buttonXOpenOneDrive
            // 
            this.buttonXOpenOneDrive.Name = "buttonXOpenOneDrive";
            this.buttonXOpenOneDrive.Location = new System.Drawing.Point(30, 500);
            this.buttonXOpenOneDrive.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenOneDrive.Text = "OneDrive";
            this.buttonXOpenOneDrive.Click += (sender, e) => this.OpenFromOneDrive(sender, e);
            // 
            // buttonXOpenDropbox
            // 
            this.buttonXOpenDropbox.Name = "buttonXOpenDropbox";
            this.buttonXOpenDropbox.Location = new System.Drawing.Point(30, 560);
            this.buttonXOpenDropbox.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenDropbox.Text = "Dropbox";
            this.buttonXOpenDropbox.Click += (sender, e) => this.OpenFromDropbox(sender, e);
            // 
            // buttonXOpenGoogleDrive
            // 
            this.buttonXOpenGoogleDrive.Name = "buttonXOpenGoogleDrive";
            this.buttonXOpenGoogleDrive.Location = new System.Drawing.Point(30, 620);
            this.buttonXOpenGoogleDrive.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenGoogleDrive.Text = "Google Drive";
            this.buttonXOpenGoogleDrive.Click += (sender, e) => this.OpenFromGoogleDrive(sender, e);
            // 
            // buttonXOpenBaseCamp
            // 
            this.buttonXOpenBaseCamp.Name = "buttonXOpenBaseCamp";
            this.buttonXOpenBaseCamp.Location = new System.Drawing.Point(30, 680);
            this.buttonXOpenBaseCamp.Size = new System.Drawing.Size(250, 54);
            this.buttonXOpenBaseCamp.Text = "Basecamp";
            this.buttonXOpenBaseCamp.Click += (sender, e) => this.OpenFromBaseCamp(sender, e);
            // 
            // buttonXOpenSampleMPP
            // 
            this.buttonXOpenSampleMPP.Name = "buttonXOpenSampleMPP";
            this.buttonXOpenSampleMPP.Location = new System.Drawing.Point(30, 740);
            this.buttonXOpenSampleMPP.Size = new System.Drawing.Size(250, 54);
            // 
            // buttonXOpenUnsaved
            // 
            this.buttonXOpenUnsaved.Name = "buttonXOpenUnsaved";
            this.buttonXOpenUnsaved.Location = new System.Drawing.Point(30, 800);
            this.buttonXOpenUnsaved.Size = new System.Drawing.Size(250, 54);
            // 
            // labelXRecentTab
            // 
            this.labelXRecentTab.Name = "labelXRecentTab";
            this.labelXRecentTab.Location = new System.Drawing.Point(0, 0);
            this.labelXRecentTab.Size = new System.Drawing.Size(460, 40);
            this.labelXRecentTab.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXOpen1
            // 
            this.buttonXOpen1.Name = "buttonXOpen1";
            this.buttonXOpen1.Location = new System.Drawing.Point(0, 50);
            this.buttonXOpen1.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen1.Visible = false;
            this.buttonXOpen1.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // buttonXOpen2
            // 
            this.buttonXOpen2.Name = "buttonXOpen2";
            this.buttonXOpen2.Location = new System.Drawing.Point(0, 106);
            this.buttonXOpen2.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen2.Visible = false;
            this.buttonXOpen2.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // buttonXOpen3
            // 
            this.buttonXOpen3.Name = "buttonXOpen3";
            this.buttonXOpen3.Location = new System.Drawing.Point(0, 162);
            this.buttonXOpen3.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen3.Visible = false;
            this.buttonXOpen3.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // buttonXOpen4
            // 
            this.buttonXOpen4.Name = "buttonXOpen4";
            this.buttonXOpen4.Location = new System.Drawing.Point(0, 218);
            this.buttonXOpen4.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen4.Visible = false;
            this.buttonXOpen4.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // buttonXOpen5
            // 
            this.buttonXOpen5.Name = "buttonXOpen5";
            this.buttonXOpen5.Location = new System.Drawing.Point(0, 274);
            this.buttonXOpen5.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen5.Visible = false;
            this.buttonXOpen5.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // buttonXOpen6
            // 
            this.buttonXOpen6.Name = "buttonXOpen6";
            this.buttonXOpen6.Location = new System.Drawing.Point(0, 330);
            this.buttonXOpen6.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen6.Visible = false;
            this.buttonXOpen6.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // buttonXOpen7
            // 
            this.buttonXOpen7.Name = "buttonXOpen7";
            this.buttonXOpen7.Location = new System.Drawing.Point(0, 386);
            this.buttonXOpen7.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen7.Visible = false;
            this.buttonXOpen7.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // buttonXOpen8
            // 
            this.buttonXOpen8.Name = "buttonXOpen8";
            this.buttonXOpen8.Location = new System.Drawing.Point(0, 442);
            this.buttonXOpen8.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen8.Visible = false;
            this.buttonXOpen8.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // buttonXOpen9
            // 
            this.buttonXOpen9.Name = "buttonXOpen9";
            this.buttonXOpen9.Location = new System.Drawing.Point(0, 498);
            this.buttonXOpen9.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen9.Visible = false;
            this.buttonXOpen9.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // buttonXOpen10
            // 
            this.buttonXOpen10.Name = "buttonXOpen10";
            this.buttonXOpen10.Location = new System.Drawing.Point(0, 554);
            this.buttonXOpen10.Size = new System.Drawing.Size(460, 52);
            this.buttonXOpen10.Visible = false;
            this.buttonXOpen10.Click += new System.EventHandler(this.buttonRecent_Click);
            // 
            // panelOpenRecent
            // 
            this.panelOpenRecent.Name = "panelOpenRecent";
            this.panelOpenRecent.Location = new System.Drawing.Point(310, 30);
            this.panelOpenRecent.Size = new System.Drawing.Size(480, 620);
            this.panelOpenRecent.Controls.Add(this.labelXRecentTab);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen1);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen2);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen3);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen4);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen5);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen6);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen7);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen8);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen9);
            this.panelOpenRecent.Controls.Add(this.buttonXOpen10);
            // 
            // labelXProjectServerOrOnline
            // 
            this.labelXProjectServerOrOnline.Name = "labelXProjectServerOrOnline";
            this.labelXProjectServerOrOnline.Location = new System.Drawing.Point(0, 0);
            this.labelXProjectServerOrOnline.Size = new System.Drawing.Size(460, 40);
            this.labelXProjectServerOrOnline.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXProjectOnline
            // 
            this.buttonXProjectOnline.Name = "buttonXProjectOnline";
            this.buttonXProjectOnline.Location = new System.Drawing.Point(0, 50);
            this.buttonXProjectOnline.Size = new System.Drawing.Size(120, 60);
            this.buttonXProjectOnline.Click += (sender, e) => this.OpenFromProjectOnline(sender, e);
            // 
            // labelXProjectOnline
            // 
            this.labelXProjectOnline.Name = "labelXProjectOnline";
            this.labelXProjectOnline.Location = new System.Drawing.Point(136, 50);
            this.labelXProjectOnline.Size = new System.Drawing.Size(300, 60);
            // 
            // buttonXProjectSettings
            // 
            this.buttonXProjectSettings.Name = "buttonXProjectSettings";
            this.buttonXProjectSettings.Location = new System.Drawing.Point(0, 120);
            this.buttonXProjectSettings.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXProjectSettings
            // 
            this.labelXProjectSettings.Name = "labelXProjectSettings";
            this.labelXProjectSettings.Location = new System.Drawing.Point(136, 120);
            this.labelXProjectSettings.Size = new System.Drawing.Size(300, 60);
            // 
            // panelOpenProjectServerOrOnline
            // 
            this.panelOpenProjectServerOrOnline.Name = "panelOpenProjectServerOrOnline";
            this.panelOpenProjectServerOrOnline.Location = new System.Drawing.Point(310, 30);
            this.panelOpenProjectServerOrOnline.Size = new System.Drawing.Size(480, 620);
            this.panelOpenProjectServerOrOnline.Visible = false;
            this.panelOpenProjectServerOrOnline.Controls.Add(this.labelXProjectServerOrOnline);
            this.panelOpenProjectServerOrOnline.Controls.Add(this.buttonXProjectOnline);
            this.panelOpenProjectServerOrOnline.Controls.Add(this.labelXProjectOnline);
            this.panelOpenProjectServerOrOnline.Controls.Add(this.buttonXProjectSettings);
            this.panelOpenProjectServerOrOnline.Controls.Add(this.labelXProjectSettings);
            // 
            // labelXSharepointServerOrOnline
            // 
            this.labelXSharepointServerOrOnline.Name = "labelXSharepointServerOrOnline";
            this.labelXSharepointServerOrOnline.Location = new System.Drawing.Point(0, 0);
            this.labelXSharepointServerOrOnline.Size = new System.Drawing.Size(460, 40);
            this.labelXSharepointServerOrOnline.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXSharepointOnline
            // 
            this.buttonXSharepointOnline.Name = "buttonXSharepointOnline";
            this.buttonXSharepointOnline.Location = new System.Drawing.Point(0, 50);
            this.buttonXSharepointOnline.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXSharepointOnline
            // 
            this.labelXSharepointOnline.Name = "labelXSharepointOnline";
            this.labelXSharepointOnline.Location = new System.Drawing.Point(136, 50);
            this.labelXSharepointOnline.Size = new System.Drawing.Size(300, 60);
            // 
            // buttonXSharepointSettings
            // 
            this.buttonXSharepointSettings.Name = "buttonXSharepointSettings";
            this.buttonXSharepointSettings.Location = new System.Drawing.Point(0, 120);
            this.buttonXSharepointSettings.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXSharepointSettings
            // 
            this.labelXSharepointSettings.Name = "labelXSharepointSettings";
            this.labelXSharepointSettings.Location = new System.Drawing.Point(136, 120);
            this.labelXSharepointSettings.Size = new System.Drawing.Size(300, 60);
            // 
            // panelOpenSharepointServerOrOnline
            // 
            this.panelOpenSharepointServerOrOnline.Name = "panelOpenSharepointServerOrOnline";
            this.panelOpenSharepointServerOrOnline.Location = new System.Drawing.Point(310, 30);
            this.panelOpenSharepointServerOrOnline.Size = new System.Drawing.Size(480, 620);
            this.panelOpenSharepointServerOrOnline.Visible = false;
            this.panelOpenSharepointServerOrOnline.Controls.Add(this.labelXSharepointServerOrOnline);
            this.panelOpenSharepointServerOrOnline.Controls.Add(this.buttonXSharepointOnline);
            this.panelOpenSharepointServerOrOnline.Controls.Add(this.labelXSharepointOnline);
            this.panelOpenSharepointServerOrOnline.Controls.Add(this.buttonXSharepointSettings);
            this.panelOpenSharepointServerOrOnline.Controls.Add(this.labelXSharepointSettings);
            // 
            // superTabItemOpen
            // 
            this.superTabItemOpen.Name = "superTabItemOpen";
            this.superTabItemOpen.AttachedControl = this.superTabControlPanelOpen;
            // 
            // superTabItemSave
            // 
            this.superTabItemSave.Name = "superTabItemSave";
            this.superTabItemSave.Click += (sender, e) => { this.CloseBackstage(); this.SaveQat(); };
            // 
            // superTabControlPanelSaveAs
            // 
            this.superTabControlPanelSaveAs.Name = "superTabControlPanelSaveAs";
            this.superTabControlPanelSaveAs.AutoScroll = true;
            this.superTabControlPanelSaveAs.Controls.Add(this.labelXSaveAsTab);
            this.superTabControlPanelSaveAs.Controls.Add(this.buttonXSaveDrive365);
            this.superTabControlPanelSaveAs.Controls.Add(this.otherLocationsButton);
            this.superTabControlPanelSaveAs.Controls.Add(this.otherLocationsPanel);
            this.superTabControlPanelSaveAs.Controls.Add(this.recentFoldersControl);
            // 
            // labelXSaveAsTab
            // 
            this.labelXSaveAsTab.Name = "labelXSaveAsTab";
            this.labelXSaveAsTab.Location = new System.Drawing.Point(30, 20);
            this.labelXSaveAsTab.Size = new System.Drawing.Size(260, 40);
            this.labelXSaveAsTab.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXSaveDrive365
            // 
            this.buttonXSaveDrive365.Name = "buttonXSaveDrive365";
            this.buttonXSaveDrive365.Location = new System.Drawing.Point(30, 80);
            this.buttonXSaveDrive365.Size = new System.Drawing.Size(250, 54);
            this.buttonXSaveDrive365.Text = "Drive365";
            this.buttonXSaveDrive365.Click += (sender, e) => this.SaveAs("drive365");
            // 
            // otherLocationsButton
            // 
            this.otherLocationsButton.Name = "otherLocationsButton";
            this.otherLocationsButton.Location = new System.Drawing.Point(30, 140);
            this.otherLocationsButton.Size = new System.Drawing.Size(250, 54);
            // 
            // otherLocationsTextButton
            // 
            this.otherLocationsTextButton.Name = "otherLocationsTextButton";
            this.otherLocationsTextButton.Location = new System.Drawing.Point(0, 0);
            this.otherLocationsTextButton.Size = new System.Drawing.Size(250, 30);
            // 
            // buttonXSaveComputer
            // 
            this.buttonXSaveComputer.Name = "buttonXSaveComputer";
            this.buttonXSaveComputer.Location = new System.Drawing.Point(0, 36);
            this.buttonXSaveComputer.Size = new System.Drawing.Size(250, 54);
            this.buttonXSaveComputer.Click += (sender, e) => { this.CloseBackstage(); this.SaveAs("device"); };
            this.buttonXSaveComputer.Text = "Computer";
            // 
            // buttonXSaveProjectOnline
            // 
            this.buttonXSaveProjectOnline.Name = "buttonXSaveProjectOnline";
            this.buttonXSaveProjectOnline.Location = new System.Drawing.Point(0, 96);
            this.buttonXSaveProjectOnline.Size = new System.Drawing.Size(250, 54);
            this.buttonXSaveProjectOnline.Click += (sender, e) => this.SaveAs("projectonline");
            // 
            // buttonXSaveSharePoint
            // 
            this.buttonXSaveSharePoint.Name = "buttonXSaveSharePoint";
            this.buttonXSaveSharePoint.Location = new System.Drawing.Point(0, 156);
            this.buttonXSaveSharePoint.Size = new System.Drawing.Size(250, 54);
            this.buttonXSaveSharePoint.Text = "SharePoint";
            this.buttonXSaveSharePoint.Click += (sender, e) => this.SaveAs("sharepoint");
            // 
            // buttonXSaveBox
            // 
            this.buttonXSaveBox.Name = "buttonXSaveBox";
            this.buttonXSaveBox.Location = new System.Drawing.Point(0, 216);
            this.buttonXSaveBox.Size = new System.Drawing.Size(250, 54);
            this.buttonXSaveBox.Text = "Box";
            this.buttonXSaveBox.Click += (sender, e) => this.SaveAs("box");
            // 
            // buttonXSaveOneDrive
            // 
            this.buttonXSaveOneDrive.Name = "buttonXSaveOneDrive";
            this.buttonXSaveOneDrive.Location = new System.Drawing.Point(0, 276);
            this.buttonXSaveOneDrive.Size = new System.Drawing.Size(250, 54);
            this.buttonXSaveOneDrive.Text = "OneDrive";
            this.buttonXSaveOneDrive.Click += (sender, e) => this.SaveAs("onedrive");
            // 
            // buttonXSaveDropbox
            // 
            this.buttonXSaveDropbox.Name = "buttonXSaveDropbox";
            this.buttonXSaveDropbox.Location = new System.Drawing.Point(0, 336);
            this.buttonXSaveDropbox.Size = new System.Drawing.Size(250, 54);
            this.buttonXSaveDropbox.Text = "Dropbox";
            this.buttonXSaveDropbox.Click += (sender, e) => this.SaveAs("dropbox");
            // 
            // buttonXSaveGoogleDrive
            // 
            this.buttonXSaveGoogleDrive.Name = "buttonXSaveGoogleDrive";
            this.buttonXSaveGoogleDrive.Location = new System.Drawing.Point(0, 396);
            this.buttonXSaveGoogleDrive.Size = new System.Drawing.Size(250, 54);
            this.buttonXSaveGoogleDrive.Text = "Google Drive";
            this.buttonXSaveGoogleDrive.Click += (sender, e) => this.SaveAs("googledrive");
            // 
            // otherLocationsPanel
            // 
            this.otherLocationsPanel.Name = "otherLocationsPanel";
            this.otherLocationsPanel.Location = new System.Drawing.Point(30, 200);
            this.otherLocationsPanel.Size = new System.Drawing.Size(260, 460);
            this.otherLocationsPanel.Controls.Add(this.otherLocationsTextButton);
            this.otherLocationsPanel.Controls.Add(this.buttonXSaveComputer);
            this.otherLocationsPanel.Controls.Add(this.buttonXSaveProjectOnline);
            this.otherLocationsPanel.Controls.Add(this.buttonXSaveSharePoint);
            this.otherLocationsPanel.Controls.Add(this.buttonXSaveBox);
            this.otherLocationsPanel.Controls.Add(this.buttonXSaveOneDrive);
            this.otherLocationsPanel.Controls.Add(this.buttonXSaveDropbox);
            this.otherLocationsPanel.Controls.Add(this.buttonXSaveGoogleDrive);
            // 
            // recentFoldersControl
            // 
            this.recentFoldersControl.Name = "recentFoldersControl";
            this.recentFoldersControl.CloseBackstage = this.CloseBackstage;
            this.recentFoldersControl.Location = new System.Drawing.Point(310, 30);
            this.recentFoldersControl.Size = new System.Drawing.Size(480, 620);
            // 
            // superTabItemSaveAs
            // 
            this.superTabItemSaveAs.Name = "superTabItemSaveAs";
            this.superTabItemSaveAs.AttachedControl = this.superTabControlPanelSaveAs;
            // 
            // superTabControlPanelPrint
            // 
            this.superTabControlPanelPrint.Name = "superTabControlPanelPrint";
            this.superTabControlPanelPrint.Controls.Add(this.labelXPrintTab);
            this.superTabControlPanelPrint.Controls.Add(this.buttonXPrint);
            this.superTabControlPanelPrint.Controls.Add(this.labelXPrint);
            this.superTabControlPanelPrint.Controls.Add(this.buttonXPrintPreview);
            this.superTabControlPanelPrint.Controls.Add(this.labelXPrintPreview);
            this.superTabControlPanelPrint.Controls.Add(this.buttonXPageSetup);
            this.superTabControlPanelPrint.Controls.Add(this.labelXPageSetup);
            // 
            // labelXPrintTab
            // 
            this.labelXPrintTab.Name = "labelXPrintTab";
            this.labelXPrintTab.Location = new System.Drawing.Point(30, 20);
            this.labelXPrintTab.Size = new System.Drawing.Size(500, 40);
            this.labelXPrintTab.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXPrint
            // 
            this.buttonXPrint.Name = "buttonXPrint";
            this.buttonXPrint.Location = new System.Drawing.Point(30, 80);
            this.buttonXPrint.Size = new System.Drawing.Size(120, 60);
            this.buttonXPrint.Click += (sender, e) => this.Print();
            // 
            // labelXPrint
            // 
            this.labelXPrint.Name = "labelXPrint";
            this.labelXPrint.Location = new System.Drawing.Point(166, 80);
            this.labelXPrint.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXPrintPreview
            // 
            this.buttonXPrintPreview.Name = "buttonXPrintPreview";
            this.buttonXPrintPreview.Location = new System.Drawing.Point(30, 150);
            this.buttonXPrintPreview.Size = new System.Drawing.Size(120, 60);
            this.buttonXPrintPreview.Click += (sender, e) => this.PrintPreview();
            // 
            // labelXPrintPreview
            // 
            this.labelXPrintPreview.Name = "labelXPrintPreview";
            this.labelXPrintPreview.Location = new System.Drawing.Point(166, 150);
            this.labelXPrintPreview.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXPageSetup
            // 
            this.buttonXPageSetup.Name = "buttonXPageSetup";
            this.buttonXPageSetup.Location = new System.Drawing.Point(30, 220);
            this.buttonXPageSetup.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXPageSetup
            // 
            this.labelXPageSetup.Name = "labelXPageSetup";
            this.labelXPageSetup.Location = new System.Drawing.Point(166, 220);
            this.labelXPageSetup.Size = new System.Drawing.Size(420, 60);
            // 
            // superTabItemPrint
            // 
            this.superTabItemPrint.Name = "superTabItemPrint";
            this.superTabItemPrint.AttachedControl = this.superTabControlPanelPrint;
            // 
            // superTabControlPanelShare
            // 
            this.superTabControlPanelShare.Name = "superTabControlPanelShare";
            this.superTabControlPanelShare.Controls.Add(this.labelXShareTab);
            this.superTabControlPanelShare.Controls.Add(this.buttonXEmail);
            this.superTabControlPanelShare.Controls.Add(this.labelXEmail);
            this.superTabControlPanelShare.Controls.Add(this.buttonXEmailLink);
            this.superTabControlPanelShare.Controls.Add(this.labelXEmailLink);
            this.superTabControlPanelShare.Controls.Add(this.buttonXShareLink);
            this.superTabControlPanelShare.Controls.Add(this.labelXShareLink);
            // 
            // labelXShareTab
            // 
            this.labelXShareTab.Name = "labelXShareTab";
            this.labelXShareTab.Location = new System.Drawing.Point(30, 20);
            this.labelXShareTab.Size = new System.Drawing.Size(500, 40);
            this.labelXShareTab.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXEmail
            // 
            this.buttonXEmail.Name = "buttonXEmail";
            this.buttonXEmail.Location = new System.Drawing.Point(30, 80);
            this.buttonXEmail.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXEmail
            // 
            this.labelXEmail.Name = "labelXEmail";
            this.labelXEmail.Location = new System.Drawing.Point(166, 80);
            this.labelXEmail.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXEmailLink
            // 
            this.buttonXEmailLink.Name = "buttonXEmailLink";
            this.buttonXEmailLink.Location = new System.Drawing.Point(30, 152);
            this.buttonXEmailLink.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXEmailLink
            // 
            this.labelXEmailLink.Name = "labelXEmailLink";
            this.labelXEmailLink.Location = new System.Drawing.Point(166, 152);
            this.labelXEmailLink.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXShareLink
            // 
            this.buttonXShareLink.Name = "buttonXShareLink";
            this.buttonXShareLink.Click += (sender, e) => this.ShowShareDialog(Velvario.GalraLix.src.Utils.HTrack.Events.HPP_WhyUpgrade_Share_Backstage);
            this.buttonXShareLink.Location = new System.Drawing.Point(30, 224);
            this.buttonXShareLink.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXShareLink
            // 
            this.labelXShareLink.Name = "labelXShareLink";
            this.labelXShareLink.Location = new System.Drawing.Point(166, 224);
            this.labelXShareLink.Size = new System.Drawing.Size(420, 60);
            // 
            // superTabItemShare
            // 
            this.superTabItemShare.Name = "superTabItemShare";
            this.superTabItemShare.AttachedControl = this.superTabControlPanelShare;
            // 
            // superTabControlPanelExport
            // 
            this.superTabControlPanelExport.Name = "superTabControlPanelExport";
            this.superTabControlPanelExport.Controls.Add(this.exportPanel);
            this.superTabControlPanelExport.AutoScroll = true;
            // 
            // exportTitleLabel
            // 
            this.exportTitleLabel.Name = "exportTitleLabel";
            this.exportTitleLabel.Location = new System.Drawing.Point(30, 20);
            this.exportTitleLabel.Size = new System.Drawing.Size(500, 40);
            this.exportTitleLabel.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // buttonXExportPDF
            // 
            this.buttonXExportPDF.Name = "buttonXExportPDF";
            this.buttonXExportPDF.Click += (sender, e) => this.ExportView(true);
            this.buttonXExportPDF.Location = new System.Drawing.Point(30, 80);
            this.buttonXExportPDF.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXExportPDF
            // 
            this.labelXExportPDF.Name = "labelXExportPDF";
            this.labelXExportPDF.Location = new System.Drawing.Point(166, 80);
            this.labelXExportPDF.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXExportImage
            // 
            this.buttonXExportImage.Name = "buttonXExportImage";
            this.buttonXExportImage.Click += (sender, e) => this.ExportView(false);
            this.buttonXExportImage.Location = new System.Drawing.Point(30, 150);
            this.buttonXExportImage.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXExportImage
            // 
            this.labelXExportImage.Name = "labelXExportImage";
            this.labelXExportImage.Location = new System.Drawing.Point(166, 150);
            this.labelXExportImage.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXExportPowerPoint
            // 
            this.buttonXExportPowerPoint.Name = "buttonXExportPowerPoint";
            this.buttonXExportPowerPoint.Location = new System.Drawing.Point(30, 220);
            this.buttonXExportPowerPoint.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXExportPowerPoint
            // 
            this.labelXExportPowerPoint.Name = "labelXExportPowerPoint";
            this.labelXExportPowerPoint.Location = new System.Drawing.Point(166, 220);
            this.labelXExportPowerPoint.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXExportExcel
            // 
            this.buttonXExportExcel.Name = "buttonXExportExcel";
            this.buttonXExportExcel.Location = new System.Drawing.Point(30, 290);
            this.buttonXExportExcel.Size = new System.Drawing.Size(120, 60);
            this.buttonXExportExcel.Click += (sender, e) => this.ExportToExcel();
            // 
            // labelXExportExcel
            // 
            this.labelXExportExcel.Name = "labelXExportExcel";
            this.labelXExportExcel.Location = new System.Drawing.Point(166, 290);
            this.labelXExportExcel.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXExportXML
            // 
            this.buttonXExportXML.Name = "buttonXExportXML";
            this.buttonXExportXML.Location = new System.Drawing.Point(30, 360);
            this.buttonXExportXML.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXExportXML
            // 
            this.labelXExportXML.Name = "labelXExportXML";
            this.labelXExportXML.Location = new System.Drawing.Point(166, 360);
            this.labelXExportXML.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXExportMPP
            // 
            this.buttonXExportMPP.Name = "buttonXExportMPP";
            this.buttonXExportMPP.Location = new System.Drawing.Point(30, 430);
            this.buttonXExportMPP.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXExportMPP
            // 
            this.labelXExportMPP.Name = "labelXExportMPP";
            this.labelXExportMPP.Location = new System.Drawing.Point(166, 430);
            this.labelXExportMPP.Size = new System.Drawing.Size(420, 60);
            // 
            // buttonXExportDashboard
            // 
            this.buttonXExportDashboard.Name = "buttonXExportDashboard";
            this.buttonXExportDashboard.Location = new System.Drawing.Point(30, 500);
            this.buttonXExportDashboard.Size = new System.Drawing.Size(120, 60);
            // 
            // labelXExportDashboard
            // 
            this.labelXExportDashboard.Name = "labelXExportDashboard";
            this.labelXExportDashboard.Location = new System.Drawing.Point(166, 500);
            this.labelXExportDashboard.Size = new System.Drawing.Size(420, 60);
            // 
            // exportPanel
            // 
            this.exportPanel.Name = "exportPanel";
            this.exportPanel.Location = new System.Drawing.Point(0, 0);
            this.exportPanel.Size = new System.Drawing.Size(620, 570);
            this.exportPanel.Controls.Add(this.exportTitleLabel);
            this.exportPanel.Controls.Add(this.buttonXExportPDF);
            this.exportPanel.Controls.Add(this.labelXExportPDF);
            this.exportPanel.Controls.Add(this.buttonXExportImage);
            this.exportPanel.Controls.Add(this.labelXExportImage);
            this.exportPanel.Controls.Add(this.buttonXExportPowerPoint);
            this.exportPanel.Controls.Add(this.labelXExportPowerPoint);
            this.exportPanel.Controls.Add(this.buttonXExportExcel);
            this.exportPanel.Controls.Add(this.labelXExportExcel);
            this.exportPanel.Controls.Add(this.buttonXExportXML);
            this.exportPanel.Controls.Add(this.labelXExportXML);
            this.exportPanel.Controls.Add(this.buttonXExportMPP);
            this.exportPanel.Controls.Add(this.labelXExportMPP);
            this.exportPanel.Controls.Add(this.buttonXExportDashboard);
            this.exportPanel.Controls.Add(this.labelXExportDashboard);
            // 
            // superTabItemExport
            // 
            this.superTabItemExport.Name = "superTabItemExport";
            this.superTabItemExport.AttachedControl = this.superTabControlPanelExport;
            // 
            // superTabControlPanelImport
            // 
            this.superTabControlPanelImport.Name = "superTabControlPanelImport";
            this.superTabControlPanelImport.Controls.Add(this.importPanel);
            this.superTabControlPanelImport.AutoScroll = true;
            // 
            // importTitleLabel
            // 
            this.importTitleLabel.Name = "importTitleLabel";
            this.importTitleLabel.Location = new System.Drawing.Point(30, 20);
            this.importTitleLabel.Size = new System.Drawing.Size(500, 40);
            this.importTitleLabel.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // importFromExcelButton
            // 
            this.importFromExcelButton.Name = "importFromExcelButton";
            this.importFromExcelButton.Location = new System.Drawing.Point(30, 80);
            this.importFromExcelButton.Size = new System.Drawing.Size(120, 60);
            // 
            // importFromExcelLabel
            // 
            this.importFromExcelLabel.Name = "importFromExcelLabel";
            this.importFromExcelLabel.Location = new System.Drawing.Point(166, 80);
            this.importFromExcelLabel.Size = new System.Drawing.Size(420, 60);
            // 
            // importFromSmartSheetButton
            // 
            this.importFromSmartSheetButton.Name = "importFromSmartSheetButton";
            this.importFromSmartSheetButton.Location = new System.Drawing.Point(30, 150);
            this.importFromSmartSheetButton.Size = new System.Drawing.Size(120, 60);
            // 
            // importFromSmartSheetLabel
            // 
            this.importFromSmartSheetLabel.Name = "importFromSmartSheetLabel";
            this.importFromSmartSheetLabel.Location = new System.Drawing.Point(166, 150);
            this.importFromSmartSheetLabel.Size = new System.Drawing.Size(420, 60);
            // 
            // importFromXmlButton
            // 
            this.importFromXmlButton.Name = "importFromXmlButton";
            this.importFromXmlButton.Location = new System.Drawing.Point(30, 220);
            this.importFromXmlButton.Size = new System.Drawing.Size(120, 60);
            // 
            // importFromXmlLabel
            // 
            this.importFromXmlLabel.Name = "importFromXmlLabel";
            this.importFromXmlLabel.Location = new System.Drawing.Point(166, 220);
            this.importFromXmlLabel.Size = new System.Drawing.Size(420, 60);
            // 
            // importFromXMindButton
            // 
            this.importFromXMindButton.Name = "importFromXMindButton";
            this.importFromXMindButton.Location = new System.Drawing.Point(30, 290);
            this.importFromXMindButton.Size = new System.Drawing.Size(120, 60);
            // 
            // importFromXMindLabel
            // 
            this.importFromXMindLabel.Name = "importFromXMindLabel";
            this.importFromXMindLabel.Location = new System.Drawing.Point(166, 290);
            this.importFromXMindLabel.Size = new System.Drawing.Size(420, 60);
            // 
            // importFromMindManagerButton
            // 
            this.importFromMindManagerButton.Name = "importFromMindManagerButton";
            this.importFromMindManagerButton.Location = new System.Drawing.Point(30, 360);
            this.importFromMindManagerButton.Size = new System.Drawing.Size(120, 60);
            // 
            // importFromMindManagerLabel
            // 
            this.importFromMindManagerLabel.Name = "importFromMindManagerLabel";
            this.importFromMindManagerLabel.Location = new System.Drawing.Point(166, 360);
            this.importFromMindManagerLabel.Size = new System.Drawing.Size(420, 60);
            // 
            // importPanel
            // 
            this.importPanel.Name = "importPanel";
            this.importPanel.Location = new System.Drawing.Point(0, 0);
            this.importPanel.Size = new System.Drawing.Size(620, 430);
            this.importPanel.Controls.Add(this.importTitleLabel);
            this.importPanel.Controls.Add(this.importFromExcelButton);
            this.importPanel.Controls.Add(this.importFromExcelLabel);
            this.importPanel.Controls.Add(this.importFromSmartSheetButton);
            this.importPanel.Controls.Add(this.importFromSmartSheetLabel);
            this.importPanel.Controls.Add(this.importFromXmlButton);
            this.importPanel.Controls.Add(this.importFromXmlLabel);
            this.importPanel.Controls.Add(this.importFromXMindButton);
            this.importPanel.Controls.Add(this.importFromXMindLabel);
            this.importPanel.Controls.Add(this.importFromMindManagerButton);
            this.importPanel.Controls.Add(this.importFromMindManagerLabel);
            // 
            // superTabItemImport
            // 
            this.superTabItemImport.Name = "superTabItemImport";
            this.superTabItemImport.AttachedControl = this.superTabControlPanelImport;
            // 
            // superTabItemClose
            // 
            this.superTabItemClose.Name = "superTabItemClose";
            this.superTabItemClose.Click += new System.EventHandler(this.menuFileClose_Click);
            // 
            // labelItemSeparator2
            // 
            this.labelItemSeparator2.Name = "labelItemSeparator2";
            // 
            // superTabControlPanelAccount
            // 
            this.superTabControlPanelAccount.Name = "superTabControlPanelAccount";
            this.superTabControlPanelAccount.Controls.Add(this.labelXAccountTab);
            this.superTabControlPanelAccount.Controls.Add(this.accountControl);
            // 
            // labelXAccountTab
            // 
            this.labelXAccountTab.Name = "labelXAccountTab";
            this.labelXAccountTab.Location = new System.Drawing.Point(30, 20);
            this.labelXAccountTab.Size = new System.Drawing.Size(500, 40);
            this.labelXAccountTab.Font = new System.Drawing.Font("Segoe UI", 18F);
            // 
            // accountControl
            // 
            this.accountControl.Name = "accountControl";
            this.accountControl.Location = new System.Drawing.Point(30, 80);
            // 
            // superTabItemAccount
            // 
            this.superTabItemAccount.Name = "superTabItemAccount";
            this.superTabItemAccount.AttachedControl = this.superTabControlPanelAccount;
            // 
            // superTabItemBilling
            // 
            this.superTabItemBilling.Name = "superTabItemBilling";
            // 
            // superTabItemOptions
            // 
            this.superTabItemOptions.Name = "superTabItemOptions";
            this.superTabItemOptions.Click += (sender, e) => { this.CloseBackstage(); this.ShowOptionsDialog(Velvario.GalraLix.Forms.OptionsDialog.Tab.GENERAL_SETTINGS); };
            // 
            // superTabBackstage
            // 
            this.superTabBackstage.Name = "superTabBackstage";
            this.superTabBackstage.Controls.Add(this.superTabControlPanelHome);
            this.superTabBackstage.Controls.Add(this.superTabControlPanelInfo);
            this.superTabBackstage.Controls.Add(this.superTabControlPanelNew);
            this.superTabBackstage.Controls.Add(this.superTabControlPanelOpen);
            this.superTabBackstage.Controls.Add(this.superTabControlPanelSaveAs);
            this.superTabBackstage.Controls.Add(this.superTabControlPanelPrint);
            this.superTabBackstage.Controls.Add(this.superTabControlPanelShare);
            this.superTabBackstage.Controls.Add(this.superTabControlPanelExport);
            this.superTabBackstage.Controls.Add(this.superTabControlPanelImport);
            this.superTabBackstage.Controls.Add(this.superTabControlPanelAccount);
            this.superTabBackstage.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemHome,
            this.superTabItemInfo,
            this.superTabItemNew,
            this.superTabItemOpen,
            this.superTabItemSave,
            this.superTabItemSaveAs,
            this.superTabItemPrint,
            this.superTabItemShare,
            this.superTabItemExport,
            this.superTabItemImport,
            this.superTabItemClose,
            this.labelItemSeparator2,
            this.superTabItemAccount,
            this.superTabItemBilling,
            this.superTabItemOptions});
            this.superTabBackstage.Location = new System.Drawing.Point(0, 50);
            this.superTabBackstage.Size = new System.Drawing.Size(1280, 710);
            this.superTabBackstage.Visible = false;
            // 
            // upperViewPanel
            // 
            this.upperViewPanel.Name = "upperViewPanel";
            this.upperViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // focusPanel1
            // 
            this.focusPanel1.Name = "focusPanel1";
            this.focusPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.focusPanel1.Size = new System.Drawing.Size(0, 300);
            // 
            // lowerViewPanel
            // 
            this.lowerViewPanel.Name = "lowerViewPanel";
            this.lowerViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // viewContainer
            // 
            this.viewContainer.Name = "viewContainer";
            this.viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.viewContainer.Panel1.Controls.Add(this.upperViewPanel);
            this.viewContainer.Panel1.Controls.Add(this.focusPanel1);
            this.viewContainer.Panel2.Controls.Add(this.lowerViewPanel);
            this.viewContainer.Panel2Collapsed = true;
            // 
            // listViewShortcuts
            // 
            this.listViewShortcuts.Name = "listViewShortcuts";
            // 
            // erixWebView2
            // 
            this.erixWebView2.Name = "erixWebView2";
            this.erixWebView2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // erixContainer
            // 
            this.erixContainer.Name = "erixContainer";
            this.erixContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.erixContainer.Size = new System.Drawing.Size(400, 600);
            this.erixContainer.Visible = false;
            this.erixContainer.Controls.Add(this.erixWebView2);
            // 
            // panelChatWithErixRibbonExpanded
            // 
            this.panelChatWithErixRibbonExpanded.Name = "panelChatWithErixRibbonExpanded";
            this.panelChatWithErixRibbonExpanded.Size = new System.Drawing.Size(300, 36);
            this.panelChatWithErixRibbonExpanded.Visible = false;
            // 
            // trialBar
            // 
            this.trialBar.Name = "trialBar";
            this.trialBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.trialBar.Visible = false;
            // 
            // readOnlyBar
            // 
            this.readOnlyBar.Name = "readOnlyBar";
            this.readOnlyBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.readOnlyBar.Visible = false;
            // 
            // shareBar
            // 
            this.shareBar.Name = "shareBar";
            this.shareBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.shareBar.Size = new System.Drawing.Size(1280, 30);
            this.shareBar.Visible = false;
            // 
            // inviteTeamMemberBar
            // 
            this.inviteTeamMemberBar.Name = "inviteTeamMemberBar";
            this.inviteTeamMemberBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.inviteTeamMemberBar.Size = new System.Drawing.Size(1280, 30);
            this.inviteTeamMemberBar.Visible = false;
            // 
            // campaignBar
            // 
            this.campaignBar.Name = "campaignBar";
            this.campaignBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.campaignBar.Visible = false;
            // 
            // erixNotificationBar
            // 
            this.erixNotificationBar.Name = "erixNotificationBar";
            this.erixNotificationBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.erixNotificationBar.Visible = false;
            // 
            // taskUpdateEditBar
            // 
            this.taskUpdateEditBar.Name = "taskUpdateEditBar";
            this.taskUpdateEditBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.taskUpdateEditBar.Visible = false;
            // 
            // collaborationInfo
            // 
            this.collaborationInfo.Name = "collaborationInfo";
            this.collaborationInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.collaborationInfo.Visible = false;
            // 
            // labelStatus
            // 
            this.labelStatus.Name = "labelStatus";
            // 
            // progressBarStatus
            // 
            this.progressBarStatus.Name = "progressBarStatus";
            this.progressBarStatus.Visible = false;
            // 
            // barStatus
            // 
            this.barStatus.Name = "barStatus";
            this.barStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barStatus.Size = new System.Drawing.Size(1280, 22);
            // 
            // MainSolo
            // 
            // Filled first, docked left, right, top; the ribbon docks outermost, so it is added last.
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.viewContainer);
            this.Controls.Add(this.barStatus);
            this.Controls.Add(this.viewSelector.ViewSelectorVerticalPanel);
            this.Controls.Add(this.listViewShortcuts);
            this.Controls.Add(this.erixContainer);
            this.Controls.Add(this.collaborationInfo);
            this.Controls.Add(this.taskUpdateEditBar);
            this.Controls.Add(this.erixNotificationBar);
            this.Controls.Add(this.campaignBar);
            this.Controls.Add(this.inviteTeamMemberBar);
            this.Controls.Add(this.shareBar);
            this.Controls.Add(this.readOnlyBar);
            this.Controls.Add(this.trialBar);
            this.Controls.Add(this.ribbonControl);
            this.Controls.Add(this.viewSelector.ViewSelectorContextMenu);
            this.Controls.Add(this.panelChatWithErixRibbonExpanded);
            this.Controls.Add(this.superTabBackstage);
            this.Name = "MainSolo";
            this.viewContainer.Panel1.ResumeLayout(false);
            this.viewContainer.Panel2.ResumeLayout(false);
            this.viewContainer.ResumeLayout(false);
            this.ribbonControl.ResumeLayout(false);
            this.superTabBackstage.ResumeLayout(false);
            this.ribbonPanelTask.ResumeLayout(false);
            this.ribbonPanelTeam.ResumeLayout(false);
            this.ribbonPanelProject.ResumeLayout(false);
            this.ribbonPanelView.ResumeLayout(false);
            this.ribbonPanelReports.ResumeLayout(false);
            this.ribbonPanelShare.ResumeLayout(false);
            this.ribbonPanelFormat.ResumeLayout(false);
            this.ribbonPanelTimelineFormat.ResumeLayout(false);
            this.ribbonPanelDesign.ResumeLayout(false);
            this.ribbonPanelScrum.ResumeLayout(false);
            this.ribbonPanelKanban.ResumeLayout(false);
            this.ribbonPanelWindow.ResumeLayout(false);
            this.ribbonPanelHelp.ResumeLayout(false);
            this.superTabControlPanelHome.ResumeLayout(false);
            this.superTabControlPanelInfo.ResumeLayout(false);
            this.superTabControlPanelNew.ResumeLayout(false);
            this.superTabControlPanelOpen.ResumeLayout(false);
            this.superTabControlPanelSaveAs.ResumeLayout(false);
            this.superTabControlPanelPrint.ResumeLayout(false);
            this.superTabControlPanelShare.ResumeLayout(false);
            this.superTabControlPanelExport.ResumeLayout(false);
            this.superTabControlPanelImport.ResumeLayout(false);
            this.superTabControlPanelAccount.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The items that show a panel of controls in a ribbon bar.
        /// </summary>
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemTaskFont;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemTimelineFont;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemResourceViews;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItemFormatCheckBoxes;
    }
}
