using System.Drawing;
using System.Drawing.Printing;
using ValdeTra.Enums;
using ValdeTra.Mpp;

namespace Velvario.Print
{
    /// <summary>
    /// The page setup of a view or of the reports: printer and page, margins and scaling, and which
    /// options the page setup and print dialogs offer.
    /// </summary>
    public class AdvancedPrintSettings
    {
        private readonly PrinterSettings m_PrinterSettings = new PrinterSettings();

        private readonly Margins m_Margins = new Margins();

        public AdvancedPrintSettings(PrintEnums.SettingType settingType, ScreenTypes screenType, ViewData viewData)
        {
            SettingType = settingType;
            ScreenType = screenType;
            ViewData = viewData;
        }

        public PrintEnums.SettingType SettingType { get; }

        public ScreenTypes ScreenType { get; }

        /// <summary>
        /// The view whose pages these are.
        /// </summary>
        public ViewData ViewData { get; }

        public bool HasBorder { get; set; }

        public bool HasPageNumber { get; set; }

        public bool HasPrintButton { get; set; }

        public bool HasPrintPreviewButton { get; set; }

        public bool HasScaling { get; set; }

        public bool HasScalingFitInto { get; set; }

        public PrintEnums.ScalingType Scaling { get; set; } = PrintEnums.ScalingType.Normal;

        /// <summary>
        /// The zoom in percent when Scaling is Adjust; Fit sets it to the zoom it found.
        /// </summary>
        public int AdjustTo { get; set; } = 100;

        /// <summary>
        /// The pages across (Width) and down (Height) the printout must fit when Scaling is Fit.
        /// </summary>
        public Size FitTo { get; set; } = new Size(1, 1);

        public PrinterSettings GetPrinterSettings()
        {
            return m_PrinterSettings;
        }

        public Margins GetMargins()
        {
            return m_Margins;
        }
    }
}
