/*
 * Hosts the report designer page in a given web view beside a fields panel docked on the right. It
 * also acts as the IApplicationDriver that the ReportDesignerController calls back into. The
 * controller is created on first need, by InitializeWebView or NewReport, and pageOpened makes
 * OnOpenReportDesignerScreen run only once; later calls only refresh. Design-tab actions build
 * element definitions, pass them to the controller and mark the project changed. The fields panel
 * edits the Fields of one table or chart in place and sends the element back through
 * UpdateVisualElement, with fillingFieldsList guarding against its own change events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Mpp;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.src.Forms.VisualReports;
using Velvario.Reports.Presets.Reports;
using Velvario.Reports.Presets.Tables;
using Velvario.Reports.ReportDesigner;
using Velvario.Reports.SharedModels.Models.ReportDefinition;
using Velvario.Reports.SharedModels.Models.ReportDefinition.Fields;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.UI.ContextMenu;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.GalraLix.Screens.Report_Designer
{
    /// <summary>
    /// The report designer view: the designer page in a browser, driven by the report designer
    /// controller, beside the fields panel of the table or chart the page selected. The screen
    /// answers the controller's requests for the project, panels, menus and dialogs; the Design
    /// tab's buttons insert and edit through it.
    /// </summary>
    public class SReportDesigner : ScreenControl, IApplicationDriver
    {
        /// <summary>
        /// This width is in pixels. GetFieldsPanelWidth reports 0 while the panel is hidden.
        /// </summary>
        private const int FieldsPanelWidth = 250;

        private readonly IWebView reportWebView;
        private readonly Panel fieldsPanel = new Panel();
        private readonly ComboBox fieldsItemType = new ComboBox();
        private readonly CheckedListBox fieldsList = new CheckedListBox();
        /// <summary>
        /// This is the element whose fields the panel edits; it is null while the panel is closed.
        /// </summary>
        private ReportVisualElement fieldsPanelElement;
        /// <summary>
        /// This is true while code itself changes the combo or the list, so their events do not
        /// write back to the element.
        /// </summary>
        private bool fillingFieldsList;
        private bool showPageBreaks;
        /// <summary>
        /// This records whether OnOpenReportDesignerScreen has run; until then, NewReport only
        /// stores the report.
        /// </summary>
        private bool pageOpened;

        public ReportDesignerController Controller { get; private set; }

        public SReportDesigner() : this(new LocalPageWebView(ReportDesignerController.WebAppUrl, typeof(ReportDesignerController).Assembly,
            "Velvario.Reports.ReportDesigner.Web", "WebView_ReportDesigner"))
        {
        }

        /// <summary>
        /// The page is shown in the given web view; the program's is a LocalPageWebView.
        /// </summary>
        public SReportDesigner(IWebView webView)
        {
            Name = "SReportDesigner";
            reportWebView = webView;
            ContextMenuManager.Initialize();
            InitializeFieldsPanel();
            // Only web views that are Controls are added. BringToFront puts the Fill-docked page
            // in front, so it takes the space left beside the right-docked fields panel.
            if (webView is Control page)
            {
                page.Dock = DockStyle.Fill;
                Controls.Add(page);
                page.BringToFront();
            }
        }

        private void InitializeFieldsPanel()
        {
            Label title = new Label { Text = Global.lang.ValueForKey("kFRM_ChartDefinition_Fields"), Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            // The close button sits inside the title label, docked at its right.
            Button close = new Button { Text = "×", Width = 24, Dock = DockStyle.Right, FlatStyle = FlatStyle.Flat };
            close.FlatAppearance.BorderSize = 0;
            close.Click += (sender, e) => CloseFieldsPanel();
            title.Controls.Add(close);

            fieldsItemType.Dock = DockStyle.Top;
            fieldsItemType.DropDownStyle = ComboBoxStyle.DropDownList;
            fieldsItemType.Items.AddRange(new object[] { Global.lang.ValueForKey("kFRM_ReportDefinition_ClassTypeTasks"), Global.lang.ValueForKey("kFRM_ReportDefinition_ClassTypeResources") });
            fieldsItemType.SelectedIndexChanged += (sender, e) => FillFieldsList();

            fieldsList.Dock = DockStyle.Fill;
            fieldsList.CheckOnClick = true;
            fieldsList.IntegralHeight = false;
            fieldsList.ItemCheck += FieldsList_ItemCheck;

            // Given this order of adds, the title ends up on top, the type combo below it, and the
            // list fills the rest.
            fieldsPanel.Dock = DockStyle.Right;
            fieldsPanel.Width = FieldsPanelWidth;
            fieldsPanel.Visible = false;
            fieldsPanel.Controls.Add(fieldsList);
            fieldsPanel.Controls.Add(fieldsItemType);
            fieldsPanel.Controls.Add(title);
            Controls.Add(fieldsPanel);
        }

        /// <summary>
        /// The first time the view is shown the controller opens the page on the project's report,
        /// a blank report named after the project unless a new one was asked for; afterwards the
        /// report is sent again.
        /// </summary>
        public override void InitializeWebView()
        {
            // Only the first call builds the controller. A controller that NewReport made earlier
            // keeps the report it was given.
            if (Controller == null)
            {
                Controller = new ReportDesignerController(this, reportWebView) { ReportDefinition = BlankReportPreset.Build(GetProjectFile().ProjectHeader.ProjectTab) };
            }
            if (!pageOpened)
            {
                pageOpened = true;
                Controller.OnOpenReportDesignerScreen();
            }
            else
            {
                Controller.Refresh();
            }
        }

        public override void RefreshScreen(bool newItems, bool preserveFocus = false)
        {
            Controller?.Refresh(newItems, preserveFocus);
        }

        #region Design tab

        /// <summary>
        /// A new report of the name the user gives, in place of the one shown; false when they
        /// cancel.
        /// </summary>
        public bool NewReport()
        {
            string name = PromptForReportName(Global.lang.ValueForKey("kReports_NewReport"));
            if (name == null)
            {
                return false;
            }
            // The panel's element belongs to the report being replaced, so the panel is closed
            // first.
            CloseFieldsPanel();
            if (Controller == null)
            {
                Controller = new ReportDesignerController(this, reportWebView);
            }
            Controller.ReportDefinition = BlankReportPreset.Build(name);
            // Before the page is open, the stored report is shown when InitializeWebView opens it.
            if (pageOpened)
            {
                Controller.Refresh(true);
            }
            Global.app.changesWereMade = true;
            return true;
        }

        public void InsertChart()
        {
            ChartTypes? chartType = ChartTypesDialog.ShowChartTypesDialog(this);
            // A null result means the dialog was cancelled. A new chart starts with task items and
            // no fields; the user picks them in the fields panel.
            if (chartType == null)
            {
                return;
            }
            Controller.InsertChart(new ChartVisualElement { ChartType = chartType.Value, Fields = new FieldsList { ItemType = FieldTypes.Task, Fields = new int[0] } });
            Global.app.changesWereMade = true;
        }

        public void InsertTable()
        {
            Controller.InsertTable(TableDefaultDefinition.Build());
            Global.app.changesWereMade = true;
        }

        public void InsertTextBox()
        {
            // The project is marked changed as soon as the text-box insert starts.
            Controller.StartInsertTextBox();
            Global.app.changesWereMade = true;
        }

        /// <summary>
        /// The picture the user picks goes in as a data URL, at its own size.
        /// </summary>
        public void InsertImage()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                byte[] bytes = File.ReadAllBytes(dialog.FileName);
                // The extension becomes the MIME subtype: "photo.JPG" gives "jpeg", and ".png"
                // gives "png".
                string type = Path.GetExtension(dialog.FileName).TrimStart('.').ToLowerInvariant().Replace("jpg", "jpeg");
                // The image is decoded only to read its pixel width and height; the file's bytes
                // are embedded unchanged.
                using (MemoryStream stream = new MemoryStream(bytes))
                using (Image image = Image.FromStream(stream))
                {
                    Controller.InsertImage(new ImageVisualElement { Source = "data:image/" + type + ";base64," + Convert.ToBase64String(bytes), Width = image.Width, Height = image.Height });
                }
                Global.app.changesWereMade = true;
            }
        }

        public void RenameReport()
        {
            // The current title is offered as the default; cancelling leaves it as it is.
            string name = PromptForReportName(Controller.ReportDefinition.Title);
            if (name == null)
            {
                return;
            }
            Controller.ReportDefinition.Title = name;
            Controller.Refresh();
            Global.app.changesWereMade = true;
        }

        public void TogglePageBreaks()
        {
            // The local state is flipped and then sent, so each call alternates between showing
            // and hiding.
            showPageBreaks = !showPageBreaks;
            Controller.ShowPageBreaks(showPageBreaks);
        }

        #endregion

        #region IApplicationDriver

        public MPPFile GetProjectFile()
        {
            return Global.app.mFile;
        }

        public bool IsVisibileFieldsPanel()
        {
            return fieldsPanel.Visible;
        }

        /// <summary>
        /// The fields panel lists the fields of the element's kind of items, its own checked.
        /// </summary>
        public void ShowFieldsPanel(ReportVisualElement elementDefinition)
        {
            // Only tables and charts have a FieldsList; for any other element, the panel is left
            // as it was.
            FieldsList fields = (elementDefinition as TableVisualElement)?.Fields ?? (elementDefinition as ChartVisualElement)?.Fields;
            if (fields == null)
            {
                return;
            }
            fieldsPanelElement = elementDefinition;
            // The guard stops the index change from filling the list, so the list is filled
            // exactly once below, even when the index did not change and no event fired.
            fillingFieldsList = true;
            fieldsItemType.SelectedIndex = fields.ItemType == FieldTypes.Resource ? 1 : 0;
            fillingFieldsList = false;
            FillFieldsList();
            fieldsPanel.Visible = true;
        }

        /// <summary>
        /// This is read from the panel's element every time, so edits go straight into that
        /// element's FieldsList.
        /// </summary>
        private FieldsList PanelElementFields => (fieldsPanelElement as TableVisualElement)?.Fields ?? (fieldsPanelElement as ChartVisualElement)?.Fields;

        /// <summary>
        /// Index 1 means resources; any other index, including -1, means tasks.
        /// </summary>
        private FieldTypes PanelItemType => fieldsItemType.SelectedIndex == 1 ? FieldTypes.Resource : FieldTypes.Task;

        private void FillFieldsList()
        {
            if (fillingFieldsList || fieldsPanelElement == null)
            {
                return;
            }
            // Adding items that are already checked must not reach FieldsList_ItemCheck as edits,
            // so the guard is set here as well.
            fillingFieldsList = true;
            MPPFile mpp = GetProjectFile();
            FieldsList fields = PanelElementFields;
            // Fields are checked only when the element's item type matches the combo. Switching
            // the combo shows the other kind all unchecked, and the element stays unchanged until
            // a box is checked.
            int[] checkedFields = fields.ItemType == PanelItemType ? fields.Fields ?? new int[0] : new int[0];
            fieldsList.Items.Clear();
            foreach (ColumnTitle column in PanelItemType == FieldTypes.Resource ? mpp.ColumnsResourceTitle : mpp.ColumnsTaskTitle)
            {
                fieldsList.Items.Add(column, checkedFields.Contains(column.ID));
            }
            fillingFieldsList = false;
        }

        /// <summary>
        /// A field checked goes after the element's others, one unchecked leaves them; the page
        /// gets the element with its data again.
        /// </summary>
        private void FieldsList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (fillingFieldsList || fieldsPanelElement == null)
            {
                return;
            }
            FieldsList fields = PanelElementFields;
            int field = ((ColumnTitle)fieldsList.Items[e.Index]).ID;
            // ItemCheck fires before the check changes, so NewValue is used. With fields [3, 7],
            // checking 5 gives [3, 7, 5] and unchecking 3 gives [7]. When the kind differs, the
            // list starts empty, so the first check switches the element to that kind with only
            // that field.
            List<int> selected = fields.ItemType == PanelItemType ? (fields.Fields ?? new int[0]).Where(id => id != field).ToList() : new List<int>();
            if (e.NewValue == CheckState.Checked)
            {
                selected.Add(field);
            }
            fields.ItemType = PanelItemType;
            fields.Fields = selected.ToArray();
            if (fieldsPanelElement is TableVisualElement table)
            {
                // The width is split evenly with integer division: 600 across 4 fields gives four
                // widths of 150, and any remainder is dropped. With no fields, the result is an
                // empty array.
                table.ColumnWidths = Enumerable.Repeat(selected.Count > 0 ? table.Width / selected.Count : 0, selected.Count).ToArray();
            }
            Controller.UpdateVisualElement(fieldsPanelElement);
            Global.app.changesWereMade = true;
        }

        public void CloseFieldsPanel()
        {
            // Clearing the element stops any later list events from editing it.
            fieldsPanel.Visible = false;
            fieldsPanelElement = null;
        }

        public int GetFieldsPanelWidth()
        {
            return fieldsPanel.Visible ? fieldsPanel.Width : 0;
        }

        public void ShowCustomizationDialog(ReportVisualElement customizationModel)
        {
            // The dialog's callback sends the element back to the page and marks the project
            // changed.
            VisualElementCustomizationDialog.ShowVisualElementCustomizationDialog(this, customizationModel, (element, updated) =>
            {
                Controller.UpdateVisualElement(element);
                Global.app.changesWereMade = true;
            });
        }

        /// <summary>
        /// An element's menu: its fields, its look and its removal; a chart's also its timescale.
        /// </summary>
        public void ShowContextMenuForElement(ReportVisualElement visualElement, float x, float y)
        {
            ReportDesignerContextMenu menu = new ReportDesignerContextMenu();
            if (visualElement is TableVisualElement || visualElement is ChartVisualElement)
            {
                menu.AddItem(new ReportDesignerMenuItem("kFRM_ChartDefinition_Fields", () => ShowFieldsPanel(visualElement)));
            }
            if (visualElement is ChartVisualElement chart)
            {
                menu.AddItem(new ReportDesignerMenuItem("Chart_TimeScale", () => ShowChartTimescaleDialog(chart)));
            }
            menu.AddItem(new ReportDesignerMenuItem("Customization_Dialog", () => ShowCustomizationDialog(visualElement)));
            menu.AddItem(ContextMenuItemSeparator.Instance);
            // Deleting the element shown in the fields panel also closes the panel, so it cannot
            // edit a removed element.
            menu.AddItem(new ReportDesignerMenuItem("kDelete", () =>
            {
                Controller.DeleteVisualElement(visualElement.Guid);
                if (fieldsPanelElement == visualElement)
                {
                    CloseFieldsPanel();
                }
                Global.app.changesWereMade = true;
            }));
            menu.Show(x, y, reportWebView);
        }

        private void ShowChartTimescaleDialog(ChartVisualElement chart)
        {
            // A chart without a timescale hands the dialog a new one. Only a returned object that
            // is not the one passed in is stored and sent.
            ChartTimescale timescale = chart.Timescale ?? new ChartTimescale();
            ChartTimescale chosen = ChartTimescaleDialog.ShowChartTimescaleDialog(this, GetProjectFile(), timescale);
            if (chosen == timescale)
            {
                return;
            }
            chart.Timescale = chosen;
            Controller.UpdateVisualElement(chart);
            Global.app.changesWereMade = true;
        }

        /// <summary>
        /// The page's menu: the Design tab's inserts.
        /// </summary>
        public void ShowContextMenu(float x, float y, float pageX, float pageY)
        {
            // The page's own menu offers the same inserts as the Design tab buttons.
            ReportDesignerContextMenu menu = new ReportDesignerContextMenu();
            menu.AddItem(new ReportDesignerMenuItem("kDesign_Insert_Image", InsertImage));
            menu.AddItem(new ReportDesignerMenuItem("kDesign_Insert_Chart", InsertChart));
            menu.AddItem(new ReportDesignerMenuItem("kDesign_Insert_Table", InsertTable));
            menu.AddItem(new ReportDesignerMenuItem("kDesign_Insert_TextBox", InsertTextBox));
            menu.Show(x, y, reportWebView);
        }

        public void HideContextualMenu()
        {
            ContextMenuManager.Instance.HideContextMenu();
        }

        /// <summary>
        /// Undo and Redo are reachable only through IApplicationDriver and go to the application's
        /// own undo and redo.
        /// </summary>
        void IApplicationDriver.Undo()
        {
            Global.app.Undo();
        }

        void IApplicationDriver.Redo()
        {
            Global.app.Redo();
        }

        public void SaveQat()
        {
            Global.app.SaveQat();
        }

        /// <summary>
        /// A plan protected against editing shows its report unchanged.
        /// </summary>
        public bool CanUpdateVisualReportContent()
        {
            // Any restriction at all blocks updating the content.
            return !GetProjectFile().RestrictionManager.AreAnyRestriction;
        }

        /// <summary>
        /// The name the user gives; null when they cancel.
        /// </summary>
        public string PromptForReportName(string initialReportName)
        {
            var (accepted, name) = HInputDialog.Show(Global.lang.ValueForKey("kScheduledReports_ReportName"), Global.lang.ValueForKey("kDesign_Rename_Report"), initialReportName, this);
            return accepted ? name : null;
        }

        #endregion

        private class ReportDesignerContextMenu : Velvario.UI.ContextMenu.ContextMenu
        {
        }

        /// <summary>
        /// The title is looked up by its language key, and a click runs the given action.
        /// </summary>
        private class ReportDesignerMenuItem : ContextMenuItem
        {
            public ReportDesignerMenuItem(string titleKey, Action action)
            {
                Title = Global.lang.ValueForKey(titleKey);
                Clicked += (sender, e) => action();
            }
        }
    }
}
