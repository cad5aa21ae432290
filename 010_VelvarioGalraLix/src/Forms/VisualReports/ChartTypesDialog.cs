/*
 * Shows a modal picker for one of four chart types (column, line, pie, bar). Each type has a panel
 * holding an icon and a label, and all three controls are wired to the same click, hover and
 * double-click handlers. A single click only moves the gray highlight to that panel and sets
 * ChartType. A double-click, the OK button or Enter closes the dialog with OK. The static
 * ShowChartTypesDialog is the only way to build the form: it returns the chosen type, or null if
 * the user cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Forms.VisualReports
{
    public partial class ChartTypesDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays readable after the dialog closes; ShowChartTypesDialog reads it before the dialog
        /// is disposed.
        /// </summary>
        public ChartTypes ChartType { get; private set; }

        /// <summary>
        /// Private, so callers must go through ShowChartTypesDialog.
        /// </summary>
        private ChartTypesDialog()
        {
            // The tracking call runs when the form is first shown, not when it is built.
            Load += (s, e) => {
                Tracking.Track_DialogOpened(GetType().Name);
            };

            // InitializeComponent must run first, because the later calls use the controls it
            // creates. Column is selected and highlighted before the form is shown.
            InitializeComponent();
            SetLanguage();
            SetSelectedType(ChartTypes.Column);
            InitDoubleClickEvents();
        }

        /// <summary>
        /// Wired here rather than in the designer. Each type's label, icon and panel share one
        /// handler, so a double-click anywhere on the row counts.
        /// </summary>
        private void InitDoubleClickEvents()
        {
            lbBarChartyLabel.DoubleClick += BarDoubleClick;
            pbBarChartIcon.DoubleClick += BarDoubleClick;
            panelBar.DoubleClick += BarDoubleClick;

            lbPieChartLabel.DoubleClick += PieDoubleClick;
            pbPieChartIcon.DoubleClick += PieDoubleClick;
            panelPie.DoubleClick += PieDoubleClick;

            lbLineChartLabel.DoubleClick += LineDoubleClick;
            pbLineChartIcon.DoubleClick += LineDoubleClick;
            panelLine.DoubleClick += LineDoubleClick;

            pbColumnChartLabel.DoubleClick += ColumnDoubleClick;
            pbColumnChartIcon.DoubleClick += ColumnDoubleClick;
            panelColumn.DoubleClick += ColumnDoubleClick;
        }

        /// <summary>
        /// Sets DialogResult, which closes the modal dialog at once with this type. The highlight
        /// is not updated first.
        /// </summary>
        private void BarDoubleClick(object sender, EventArgs e)
        {
            ChartType = ChartTypes.Bar;
            DialogResult = DialogResult.OK;
        }

        private void ColumnDoubleClick(object sender, EventArgs e)
        {
            ChartType = ChartTypes.Column;
            DialogResult = DialogResult.OK;
        }

        private void PieDoubleClick(object sender, EventArgs e)
        {
            ChartType = ChartTypes.Pie;
            DialogResult = DialogResult.OK;
        }

        private void LineDoubleClick(object sender, EventArgs e)
        {
            ChartType = ChartTypes.Line;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Replaces the designer's English captions with texts looked up by key from the shared
        /// language table.
        /// </summary>
        private void SetLanguage()
        {
            var lang = Global.lang;

            Text = lang.ValueForKey("kDesign_Insert_Chart");
            btnOK.Text = lang.ValueForKey("kOK");
            btnCancel.Text = lang.ValueForKey("kCancel");
            btnHelp.Text = lang.ValueForKey("kHelp");
            pbColumnChartLabel.Text = lang.ValueForKey("Visual_Report_Chart_Type_Column");
            lbPieChartLabel.Text = lang.ValueForKey("Visual_Report_Chart_Type_Pie");
            lbLineChartLabel.Text = lang.ValueForKey("Visual_Report_Chart_Type_Line");
            lbBarChartyLabel.Text = lang.ValueForKey("Visual_Report_Chart_Type_Bar");
            lbChartType.Text = lang.ValueForKey("Visual_Report_Chart_Type");
        }

        /// <summary>
        /// Works in this order: reset the panel of the old ChartType, store the new type, then gray
        /// the new panel. For example, going from Column to Pie resets panelColumn and then grays
        /// panelPie.
        /// </summary>
        private void SetSelectedType(ChartTypes type)
        {
            var panel = GetPanelByType(ChartType);
            if (panel != null)
                panel.BackColor = Control.DefaultBackColor;

            ChartType = type;
            SetSelectedTypeHighlight();
        }

        /// <summary>
        /// The switch reads the current ChartType value. Any value outside the four cases gives
        /// null, and callers skip recoloring in that case.
        /// </summary>
        private Panel GetPanelByType(ChartTypes type)
        {
            switch (ChartType)
            {
                case ChartTypes.Column:
                    return panelColumn;
                case ChartTypes.Line:
                    return panelLine;
                case ChartTypes.Pie:
                    return panelPie;
                case ChartTypes.Bar:
                    return panelBar;
            }

            return null;
        }

        /// <summary>
        /// Uses the same LightGray as hovering, so hover and selection look the same.
        /// </summary>
        private void SetSelectedTypeHighlight()
        {
            var panel = GetPanelByType(ChartType);

            if (panel == null)
                return;

            panel.BackColor = Color.LightGray;
        }

        private void panelBar_MouseEnter(object sender, EventArgs e)
        {
            // Hover highlight. The MouseLeave handler takes it away again unless this row is
            // selected.
            panelBar.BackColor = Color.LightGray;
        }

        private void panelBar_MouseLeave(object sender, EventArgs e)
        {
            // Keeps the gray on the selected row when the pointer leaves it.
            if (ChartType == ChartTypes.Bar)
                return;

            panelBar.BackColor = Control.DefaultBackColor;
        }

        private void panelBar_Click(object sender, EventArgs e)
        {
            SetSelectedType(ChartTypes.Bar);
        }

        private void panelLine_MouseEnter(object sender, EventArgs e)
        {
            panelLine.BackColor = Color.LightGray;
        }

        private void panelLine_MouseLeave(object sender, EventArgs e)
        {
            if (ChartType == ChartTypes.Line)
                return;

            panelLine.BackColor = Control.DefaultBackColor;
        }

        private void panelLine_Click(object sender, EventArgs e)
        {
            SetSelectedType(ChartTypes.Line);
        }

        private void panelColumn_MouseEnter(object sender, EventArgs e)
        {
            panelColumn.BackColor = Color.LightGray;
        }

        private void panelColumn_MouseLeave(object sender, EventArgs e)
        {
            if (ChartType == ChartTypes.Column)
                return;

            panelColumn.BackColor = Control.DefaultBackColor;
        }

        private void panelColumn_Click(object sender, EventArgs e)
        {
            SetSelectedType(ChartTypes.Column);
        }

        private void panelPie_MouseEnter(object sender, EventArgs e)
        {
            panelPie.BackColor = Color.LightGray;
        }

        private void panelPie_MouseLeave(object sender, EventArgs e)
        {
            if (ChartType == ChartTypes.Pie)
                return;

            panelPie.BackColor = Control.DefaultBackColor;
        }

        private void panelPie_Click(object sender, EventArgs e)
        {
            SetSelectedType(ChartTypes.Pie);
        }

        /// <summary>
        /// Opens the help link produced by ExternalFunkLinkBuilder with Process.Start.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(ExternalFunkLinkBuilder.GetLink(ExternalFunkLinkBuilder.HelpLinkEnum.MANUAL_FENVEVEX_CHART_TYPES));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Escape and Enter count only when no modifier key is held. Both return true, so the
        /// keystroke goes no further. Any other key falls through to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return true;
            }

            if (ModifierKeys == Keys.None && keyData == Keys.Enter)
            {
                // Enter accepts whatever type is highlighted, just as clicking OK does.
                btnOK_Click(this, EventArgs.Empty);
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Returns null for any result other than OK. The using block disposes the dialog only
        /// after ChartType has been read.
        /// </summary>
        public static ChartTypes? ShowChartTypesDialog(IWin32Window owner)
        {
            using (var dlg = new ChartTypesDialog())
            {
                if (dlg.ShowDialog(owner) == DialogResult.OK)
                {
                    // Records which chart type was added before the type is returned.
                    switch (dlg.ChartType)
                    {
                        case ChartTypes.Bar:
                            Tracking.Track_VisualReports(Tracking.VisulReports.BarChartAdd);
                            break;
                        case ChartTypes.Column:
                            Tracking.Track_VisualReports(Tracking.VisulReports.ColumnChartAdd);
                            break;
                        case ChartTypes.Line:
                            Tracking.Track_VisualReports(Tracking.VisulReports.LineChartAdd);
                            break;
                        case ChartTypes.Pie:
                            Tracking.Track_VisualReports(Tracking.VisulReports.PieChartAdd);
                            break;
                    }
                    return dlg.ChartType;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
