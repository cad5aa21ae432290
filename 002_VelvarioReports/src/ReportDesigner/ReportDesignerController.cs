/*
 * Keeps the host-side report model in step with the designer page running in a web view. Host
 * calls such as InsertTable or UpdateVisualElement first change ReportDefinition and, for tables
 * and charts, re-extract that element's data into ReportData, then send a command through
 * _WebViewManager. Messages from the page arrive through receivers wired in the constructor, which
 * look elements up by Guid and either change them in place or hand them to the application driver.
 * ReportDefinition must be set before the page reports it has loaded, since Initialize needs it.
 */
using ValdeTra.Mpp;
using Velvario.Reports.Core.Data;
using Velvario.Reports.ReportDesigner.Commands;
using Velvario.Reports.ReportDesigner.Commands.Receivers;
using Velvario.Reports.ReportDesigner.Models;
using Velvario.Reports.SharedModels.Models;
using Velvario.Reports.SharedModels.Models.ReportData;
using Velvario.Reports.SharedModels.Models.ReportDefinition;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using System;

namespace Velvario.Reports.ReportDesigner
{
    /// <summary>
    /// Bridges the host application and the embedded report designer page. Commands to the page go
    /// through _WebViewManager; the page's messages arrive at the receivers registered in
    /// RegisterWebAppCommands, which turn the Guids they carry into elements of ReportDefinition.
    /// </summary>
    public class ReportDesignerController
    {
        #region Properties

        /// <summary>
        /// Base address of the designer page. OnOpenReportDesignerScreen adds the page path and a
        /// tick-count query, so each navigation URL is distinct.
        /// </summary>
        public static string WebAppUrl => "https://pp365-report-designer";
        public ReportDefinition ReportDefinition { get; set; }
        /// <summary>
        /// Extracted data per table and chart, keyed by element Guid. Initialize and Refresh
        /// replace it whole, while inserts and UpdateVisualElement refresh single entries.
        /// </summary>
        public ReportData ReportData { get; private set; } = new ReportData();
        /// <summary>
        /// Both are zero until SetPageSettings runs, and Initialize passes whatever is set at that
        /// moment.
        /// </summary>
        public double PageWidth { get; private set; }
        public double PageHeight { get; private set; }

        #endregion

        #region Fields

        private IApplicationDriver _ApplicationDriver;
        private WebViewManager _WebViewManager;
        /// <summary>
        /// A JSON deep copy taken at copy time, so later edits to the original don't reach pasted
        /// elements.
        /// </summary>
        private ReportVisualElement _CopiedElement;
        /// <summary>
        /// Lets navigation happen only on the first OnOpenReportDesignerScreen call of this
        /// controller.
        /// </summary>
        private bool firstOpen = true;

        #endregion

        #region Creation/Initialization

        public ReportDesignerController(IApplicationDriver applicationDriver, IWebView webView)
        {
            // A null applicationDriver throws ArgumentNullException here.
            _ApplicationDriver = applicationDriver ?? throw new ArgumentNullException(nameof(applicationDriver));

            // Receivers are registered right after the manager exists and before any navigation,
            // so the page's loaded message has a handler when it arrives.
            _WebViewManager = webView.InitializeWebViewManager();

            RegisterWebAppCommands();
        }

        private void RegisterWebAppCommands()
        {
            ReportDesignerHtmlLoadedReceiver.Register(_WebViewManager, Initialize);
            // Handlers that look up a Guid throw ArgumentException when the page names an element
            // missing from ReportDefinition. The typed lookups also throw when the element is of
            // another kind.
            ShowFieldsPanelReceiver.Register(_WebViewManager, guid => _ApplicationDriver.ShowFieldsPanel(GetElement(guid)));
            CloseFieldsPanelReceiver.Register(_WebViewManager, _ApplicationDriver.CloseFieldsPanel);
            ShowCustomizationDialogReceiver.Register(_WebViewManager, guid => _ApplicationDriver.ShowCustomizationDialog(GetElement(guid)));
            ShowContextMenuForElementCommandReceiver.Register(_WebViewManager, (guid, x, y) => _ApplicationDriver.ShowContextMenuForElement(GetElement(guid), x, y));
            ShowContextMenuCommandReceiver.Register(_WebViewManager, _ApplicationDriver.ShowContextMenu);
            HideContextMenuCommandReceiver.Register(_WebViewManager, _ApplicationDriver.HideContextualMenu);
            ForwardUndoShortcutCommandReceiver.Register(_WebViewManager, _ApplicationDriver.Undo);
            ForwardRedoShortcutCommandReceiver.Register(_WebViewManager, _ApplicationDriver.Redo);
            ForwardSaveShortcutCommandReceiver.Register(_WebViewManager, _ApplicationDriver.SaveQat);
            ForwardCopyShortcutCommandReceiver.Register(_WebViewManager, OnCopyShortcutForwarded);
            ForwardPasteShortcutCommandReceiver.Register(_WebViewManager, OnPasteShortcutForwarded);
            OnVisualElementDeletedReceiver.Register(_WebViewManager, OnVisualElementDeleted);
            UpdateDisplayOrderCommandReceiver.Register(_WebViewManager, OnUpdateDisplayOrder);
            SetVisualElementMetricsCommandReceiver.Register(_WebViewManager, OnSetVisualElementMetrics);
            SetTextBoxCustomTextContentReceiver.Register(_WebViewManager, (guid, content) => GetElement<TextBoxVisualElement>(guid).Content = content);
            UpdateTableCellFormatCommandReceiver.Register(_WebViewManager, OnUpdateTableCellFormat);
            UpdateTableColumnsWidthCommandReceiver.Register(_WebViewManager, (guid, widths) => GetElement<TableVisualElement>(guid).ColumnWidths = widths);
        }

        /* Hosting Functions */
        public void OnOpenReportDesignerScreen()
        {
            // Later calls keep the page that is already loaded.
            if (firstOpen)
            {
                firstOpen = false;
                _WebViewManager
                    .Navigate($"{WebAppUrl}/ReportDesigner.html?t={DateTime.Now.Ticks}");
            }
        }

        /// <summary>
        /// Sent when the page has loaded: the definition, all its data and the project's display
        /// settings.
        /// </summary>
        public void Initialize()
        {
            MPPFile mpp = GetProjectFile();
            // Extracts data for every element from the current project, replacing any earlier
            // ReportData.
            ReportData = ProjectDataExtractor.ExtractData(mpp, ReportDefinition);

            var config = new ReportDesignerConfig(mpp)
            {
                IsEditable = _ApplicationDriver.CanUpdateVisualReportContent(),
                PageWidth = PageWidth,
                PageHeight = PageHeight,
            };

            // IsEditable is read from the driver at load time, and this method is the only place
            // shown that sends it.
            InitializeReportDesignerCommand.SetArguments(ReportDefinition, ReportData, config)
                .Call(_WebViewManager);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Re-extracts every table and chart and sends the whole report again.
        /// </summary>
        public void Refresh(bool newItems = false, bool preserveFocus = true)
        {
            // GetProjectFile throws before any extraction if the project or ReportDefinition is
            // missing, leaving ReportData unchanged.
            ReportData = ProjectDataExtractor.ExtractData(GetProjectFile(), ReportDefinition);

            RefreshReportCommand.SetArguments(new Report { Definition = ReportDefinition, Data = ReportData }, newItems, preserveFocus)
                .Call(_WebViewManager);
        }

        public void InsertTable(TableVisualElement table)
        {
            // The definition changes before extraction and sending, so the cached data and the
            // page both refer to an element the definition already holds.
            ReportDefinition.Insert(table);

            InsertTableCommand.SetArguments(table, ExtractData(table))
                .Call(_WebViewManager);
        }

        public void InsertChart(ChartVisualElement chart)
        {
            ReportDefinition.Insert(chart);

            InsertChartCommand.SetArguments(chart, ExtractData(chart))
                .Call(_WebViewManager);
        }

        public void InsertImage(ImageVisualElement image)
        {
            ReportDefinition.Insert(image);

            // Images and text boxes carry no extracted data.
            InsertImageCommand.SetArguments(image)
                .Call(_WebViewManager);
        }

        public void InsertTextBox(TextBoxVisualElement textBox)
        {
            ReportDefinition.Insert(textBox);

            InsertTextBoxCommand.SetArguments(textBox)
                .Call(_WebViewManager);
        }

        /// <summary>
        /// The page lets the user draw the box; the empty text box is inserted where it was drawn.
        /// </summary>
        public void StartInsertTextBox()
        {
            // The callback runs when the page returns the drawn rectangle. InsertTextBox then adds
            // the box to the definition and sends it back to the page.
            StartInsertTextBoxCommand.SetArguments()
                .Call(_WebViewManager, (left, top, width, height) =>
                    InsertTextBox(new TextBoxVisualElement { Left = left, Top = top, Width = width, Height = height }));
        }

        /// <summary>
        /// Sends a changed element; tables and charts are sent with their data extracted again.
        /// </summary>
        public void UpdateVisualElement(ReportVisualElement element)
        {
            // ReplaceElement runs first, so the definition holds this instance before its data is
            // re-extracted. It throws for a Guid the definition lacks.
            ReplaceElement(element);

            switch (element)
            {
                case TableVisualElement table:
                    UpdateVisualElementCommand.SetArguments(table, ExtractData(table)).Call(_WebViewManager);
                    break;
                case ChartVisualElement chart:
                    UpdateVisualElementCommand.SetArguments(chart, ExtractData(chart)).Call(_WebViewManager);
                    break;
                default:
                    UpdateVisualElementCommand.SetArguments(element).Call(_WebViewManager);
                    break;
            }
        }

        public void DeleteVisualElement(Guid guid)
        {
            // Removes the element and its cached data locally, then tells the page.
            // OnVisualElementDeleted covers the opposite direction.
            RemoveElement(guid);

            DeleteVisualElementCommand.SetArguments(guid)
                .Call(_WebViewManager);
        }

        public void SetPageSettings(double width, double height)
        {
            PageWidth = width;
            PageHeight = height;

            SetPageSettingsCommand.SetArguments(width, height)
                .Call(_WebViewManager);
        }

        public void ShowPageBreaks(bool showPageBreaks)
        {
            ShowPageBreaksCommand.SetArguments(showPageBreaks)
                .Call(_WebViewManager);
        }

        public void GetViewportCenter(GetViewportCenterCommand.OnViewportCenterReceived onViewportCenterReceived)
        {
            GetViewportCenterCommand.SetArguments()
                .Call(_WebViewManager, onViewportCenterReceived);
        }

        public void BeforeAfterPrint(bool beforePrint)
        {
            BeforeAfterPrintCommand.SetArguments(beforePrint)
                .Call(_WebViewManager);
        }

        #endregion

        #region Page messages

        private void OnCopyShortcutForwarded(Guid? visualElementGuid)
        {
            // An unknown or missing Guid leaves the previous copy in place.
            if (visualElementGuid.HasValue && ReportDefinition.Find(visualElementGuid.Value) is ReportVisualElement element)
            {
                _CopiedElement = Clone(element);
            }
        }

        /// <summary>
        /// Inserts a copy of the last copied element under a new Guid.
        /// </summary>
        private void OnPasteShortcutForwarded()
        {
            if (_CopiedElement == null)
                return;

            // Each paste clones again and takes a fresh Guid, so pasting the same copy twice gives
            // two distinct elements at the same position.
            var copy = Clone(_CopiedElement);
            copy.Guid = Guid.NewGuid();

            // Element kinds other than these four are not pasted.
            switch (copy)
            {
                case TableVisualElement table:
                    InsertTable(table);
                    break;
                case ChartVisualElement chart:
                    InsertChart(chart);
                    break;
                case ImageVisualElement image:
                    InsertImage(image);
                    break;
                case TextBoxVisualElement textBox:
                    InsertTextBox(textBox);
                    break;
            }
        }

        /// <summary>
        /// The page has already removed the element; an open fields panel may be showing it.
        /// </summary>
        private void OnVisualElementDeleted(Guid guid)
        {
            // No command goes back, since the page already removed the element.
            RemoveElement(guid);

            if (_ApplicationDriver.IsVisibileFieldsPanel())
                _ApplicationDriver.CloseFieldsPanel();
        }

        private void OnUpdateDisplayOrder(UpdateDisplayOrderCommandReceiver.UpdatedDisplayOrder[] updatedItems)
        {
            // An unknown Guid throws partway through, and the items before it keep their new
            // order.
            foreach (var item in updatedItems)
                GetElement(item.Guid).DisplayOrder = item.DisplayOrder;
        }

        private void OnSetVisualElementMetrics(Guid guid, int x, int y, int width, int height, int[] columnsWidth)
        {
            var element = GetElement(guid);
            element.Left = x;
            element.Top = y;
            element.Width = width;
            element.Height = height;

            // A null columnsWidth leaves the table's widths as they were.
            if (element is TableVisualElement table && columnsWidth != null)
                table.ColumnWidths = columnsWidth;
        }

        /// <summary>
        /// A cell keeps one format; a new one for the same row and column replaces it.
        /// </summary>
        private void OnUpdateTableCellFormat(Guid guid, TableVisualElementCellFormat cellFormat)
        {
            var table = GetElement<TableVisualElement>(guid);
            // For example, with formats for (1,2) and (1,3), a new (1,2) format removes the old
            // (1,2) one and is appended, leaving two formats.
            table.CellFormats.RemoveAll(f => f.Row == cellFormat.Row && f.Column == cellFormat.Column);
            table.CellFormats.Add(cellFormat);
        }

        #endregion

        #region Helpers

        private MPPFile GetProjectFile()
        {
            // Every extraction goes through here, so none runs without both a project and a
            // definition.
            MPPFile mpp = _ApplicationDriver.GetProjectFile();
            if (mpp == null)
                throw new NullReferenceException(nameof(mpp));
            if (ReportDefinition == null)
                throw new NullReferenceException(nameof(ReportDefinition));

            return mpp;
        }

        /// <summary>
        /// The assignment expression stores the data under the table's Guid, adding or overwriting,
        /// and also returns it for the command.
        /// </summary>
        private TableDataSet ExtractData(TableVisualElement table) =>
            ReportData.TablesData[table.Guid] = TableDataExtractor.ExtractData(GetProjectFile(), table);

        private ChartData ExtractData(ChartVisualElement chart) =>
            ReportData.ChartsData[chart.Guid] = ChartDataExtractor.ExtractData(GetProjectFile(), chart);

        /// <summary>
        /// A null ReportDefinition also ends in this ArgumentException, through the
        /// null-conditional.
        /// </summary>
        private ReportVisualElement GetElement(Guid guid) =>
            ReportDefinition?.Find(guid) ?? throw new ArgumentException($"No visual element {guid} in the report.", nameof(guid));

        /// <summary>
        /// An element that is found but is of another type also throws, with the expected type's
        /// name in the message.
        /// </summary>
        private T GetElement<T>(Guid guid) where T : ReportVisualElement =>
            GetElement(guid) as T ?? throw new ArgumentException($"Visual element {guid} is not a {typeof(T).Name}.", nameof(guid));

        private void RemoveElement(Guid guid)
        {
            ReportDefinition.Remove(guid);
            // Dropping the cached data keeps ReportData free of entries for elements that no
            // longer exist.
            ReportData?.TablesData.Remove(guid);
            ReportData?.ChartsData.Remove(guid);
        }

        private void ReplaceElement(ReportVisualElement element)
        {
            var current = GetElement(element.Guid);
            // When it is the same instance, no swap is needed: its changes are already in the
            // definition.
            if (!ReferenceEquals(current, element))
            {
                RemoveElement(element.Guid);
                ReportDefinition.Insert(element);
                // The replacement takes the old element's DisplayOrder, so its stacking position
                // doesn't change. Its cached data went with the old entry and is rebuilt by
                // UpdateVisualElement for tables and charts.
                element.DisplayOrder = current.DisplayOrder;
            }
        }

        /// <summary>
        /// Round-trips through Json.NET using the runtime type, so subclass members survive and
        /// arrays such as ColumnWidths become new copies rather than shared ones. Members the
        /// serializer skips get their defaults.
        /// </summary>
        private static ReportVisualElement Clone(ReportVisualElement element) =>
            (ReportVisualElement)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(element), element.GetType());

        #endregion
    }
}
