/*
 * A modal WinForms dialog that edits a report visual element's border color, style and width, plus
 * header visibility and header background color when the element is a table.
 * ShowVisualElementCustomizationDialog builds the dialog, routes ApplyCustomization to the
 * caller's callback and shows it modally. The constructor localizes texts, fills the style list
 * and copies the element's values into the controls. On OK or an unmodified Return the dialog
 * closes, then compares each control with the element, writes back and tracks every changed
 * property, and fires the callback once if anything changed. Colors move between the controls and
 * the element as "rgb(r,g,b)" strings.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using ValdeTra;
using ValdeTra.src.support;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using DevComponents.DotNetBar;
using UPSClient_PCL.Funks;
using ValdeTra.src.support.Tracking;
using ValdeTra.src.support.VisualReports;

namespace Velvario.GalraLix.Forms
{
    public class VisualElementCustomizationDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Edited in place: RaiseChangeEventIfNeed writes changed values straight into this object,
        /// and the callback receives this same instance.
        /// </summary>
        private ReportVisualElement _visualElement;

        /// <summary>
        /// Invoked only when at least one property changed; the null-conditional call makes leaving
        /// it unset harmless.
        /// </summary>
        public Action<ReportVisualElement> ApplyCustomization;

        /// <summary>
        /// The steps run in order because the combo must already hold its items when
        /// SetComponentsUsingVisualElementCustomizationModel checks the stored style against
        /// Items.Count.
        /// </summary>
        private VisualElementCustomizationDialog(ReportVisualElement visualElement)
        {
            _visualElement = visualElement;

            // Runs when the form is loaded for display, not at construction.
            Load += (sender, args) =>
            {
                Tracking.Track_DialogOpened(GetType().Name);
            };

            InitializeComponent();

            SetLanguage();

            InitBorderComboxes();
            
            SetComponentsUsingVisualElementCustomizationModel(visualElement);

            CenterToParent();
        }

        // Re-initialize dialog components using "VisualElementModel" data.
        private void SetComponentsUsingVisualElementCustomizationModel(ReportVisualElement visualElement)
        {
            // A null border color is shown as black, which is also ConvertToColor's fallback for
            // unparsable border strings.
            borderColorPicker.SelectedColor = ConvertToColor(visualElement.BorderColor == null 
                ? "rgb(0, 0, 0)" : visualElement.BorderColor);

            if (visualElement.Type == ReportVisualElementTypes.Table)
            {
                var tableVisualElement = visualElement as TableVisualElement;

                checkShowHeader.Visible = true;
                colorPickerBackground.Visible = true;

                checkShowHeader.Checked = tableVisualElement.ShowHeader;
                // Passing false makes an unparsable header color fall back to white instead of
                // black.
                colorPickerBackground.SelectedColor = ConvertToColor(tableVisualElement.HeaderBackgroundColor == null
                    ? "rgb(255, 255,255)" : tableVisualElement.HeaderBackgroundColor, false);
            }
            else
            {
                // labelBackground is hidden only here; for tables it keeps its designer
                // visibility.
                checkShowHeader.Visible = colorPickerBackground.Visible = labelBackground.Visible = false;
            }

            // The enum value is used directly as a list position, so GetBorderStyles must yield
            // styles in enum order; e.g. a value of 7 with four items falls back to Single.
            var index = (int)visualElement.BorderStyle;
            borderStyleCombox.SelectedIndex = index < borderStyleCombox.Items.Count && index > -1 
                ? index : (int)ReportVisualElementBorderTypes.Single; 
            // Clears any text highlight left in the combo after setting the selection.
            borderStyleCombox.Select(0, 0);

            // A thickness of zero or less is shown as 1, the stepper's minimum.
            borderWidthStepper.Amount = visualElement.BorderThickness > 0 ? visualElement.BorderThickness : 1;
        }

        private void SetLanguage()
        {
            var lang = Global.lang;

            Text = lang.ValueForKey("Customization_Dialog");
            labelBackground.Text = $"{lang.ValueForKey("Customization_Background")}:";
            groupBorder.Text = lang.ValueForKey("Customization_Border");
            labelColor.Text = $"{lang.ValueForKey("Customization_Color")}:";
            labelWidth.Text = $"{lang.ValueForKey("kFRMInsertColumn_Width")}:";
            labelStyle.Text = $"{lang.ValueForKey("Customization_Style")}:";
            checkShowHeader.Text = lang.ValueForKey("Customization_ShowHeader");
            button_OK.Text = lang.ValueForKey("kOK");
            button_Cancel.Text = lang.ValueForKey("kCancel");
            button_Help.Text = lang.ValueForKey("kHelp");
        }

        private void InitBorderComboxes()
        {
            // Each style is appended in the order GetBorderStyles enumerates it, so its position
            // becomes its enum value.
            foreach (var item in VisualElementHelper.GetBorderStyles(Global.lang))
            {
                borderStyleCombox.Items.Add(item.Value);
            }
            borderStyleCombox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            // These bounds match the 1 to 10 clamp applied when the value is read back.
            borderWidthStepper.MaximumAmount = (float)10.0;
            borderWidthStepper.MinimumAmount = (float)1.0;
        }

        private void OkClick(object sender, EventArgs e)
        {
            // Closing a modal form only ends its loop after this handler returns, so the controls
            // can still be read by the call below.
            Close();

            RaiseChangeEventIfNeed();
        }

        /// <summary>
        /// Checks color, style, thickness, then for tables header visibility and header background;
        /// an exception stops further checks but values already written stay, and the callback
        /// still fires below if anything changed.
        /// </summary>
        private void RaiseChangeEventIfNeed()
        {
            bool updated = false;
            try
            {
                // Strings are compared exactly: an element with a null color, or one stored as
                // "rgb(0, 0, 0)", differs from the produced "rgb(0,0,0)", so pressing OK counts as
                // a change even when nothing was touched.
                var borderColor = ConvertToCssColor(borderColorPicker.SelectedColor);
                if (_visualElement.BorderColor == null || !_visualElement.BorderColor.Equals(borderColor))
                {
                    // update
                    updated = true;
                    Tracking.Track_VisualReports(Tracking.VisulReports.VisualReports_Dialog_Color);

                    _visualElement.BorderColor = borderColor;
                }
                // No selection (-1) is saved as Single.
                var borderStyle = (ReportVisualElementBorderTypes)(borderStyleCombox.SelectedIndex == -1 ? (int)ReportVisualElementBorderTypes.Single : borderStyleCombox.SelectedIndex);
                if (_visualElement.BorderStyle != borderStyle)
                {
                    // update
                    updated = true;
                    Tracking.Track_VisualReports(Tracking.VisulReports.VisualReports_Dialog_Style);

                    _visualElement.BorderStyle = borderStyle;
                }
                // The cast truncates and the result is clamped, e.g. 2.7 becomes 2 and 12 becomes
                // 10.
                var borderThickness = (int)borderWidthStepper.Amount;
                var newThickness = borderThickness > 10
                    ? 10 : borderThickness < 1
                    ? 1 : borderThickness;
                if (_visualElement.BorderThickness != newThickness)
                {
                    // update
                    updated = true;
                    Tracking.Track_VisualReports(Tracking.VisulReports.VisualReports_Dialog_Width);

                    _visualElement.BorderThickness = newThickness;
                }

                if (_visualElement.Type == ReportVisualElementTypes.Table)
                {
                    var tableVisualElement = _visualElement as TableVisualElement;
                    if (tableVisualElement.ShowHeader != checkShowHeader.Checked)
                    {
                        // update
                        updated = true;
                        Tracking.Track_VisualReports(Tracking.VisulReports.VisualReports_Dialog_ShowHeader);

                        tableVisualElement.ShowHeader = checkShowHeader.Checked;
                    }
                    var backgroundColor = ConvertToCssColor(colorPickerBackground.SelectedColor);
                    if (tableVisualElement.HeaderBackgroundColor == null || !tableVisualElement.HeaderBackgroundColor.Equals(backgroundColor))
                    {
                        // update
                        updated = true;
                        Tracking.Track_VisualReports(Tracking.VisulReports.VisualReports_Dialog_BackColor);

                        tableVisualElement.HeaderBackgroundColor = backgroundColor;
                    }

                    if (updated)
                    {
                        ApplyCustomization?.Invoke(tableVisualElement);
                    }

                    // Returning here keeps the callback from firing a second time at the end for
                    // tables.
                    return;
                }
            }
            catch
            {
            }

            // Reached for non-table elements, or after an exception in any branch.
            if (updated)
            {
                ApplyCustomization?.Invoke(_visualElement);
            }
        }

        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            // An unmodified Escape closes without applying; returning true marks the key handled.
            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None && keyData == System.Windows.Forms.Keys.Escape)
            {
                Close();

                return true;
            }

            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None && keyData == System.Windows.Forms.Keys.Return
                && ActiveControl != button_Cancel && ActiveControl != button_Help)
            {
                // Return mirrors OK: close first, then apply. Only an unmodified Return is handled
                // here; on Cancel or Help it is left to the focused button.
                Close();
                RaiseChangeEventIfNeed();

                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Alpha is dropped and no spaces are written, e.g. Color.Red becomes "rgb(255,0,0)".
        /// </summary>
        public string ConvertToCssColor(Color color)
        {
            return $"rgb({color.R},{color.G},{color.B})";
        }

        /// <summary>
        /// Accepts "#RRGGBB" (the six hex digits after '#') or any text with at least three digit
        /// runs, taking the first three as red, green, blue; e.g. "rgba(1,2,3,0.5)" gives (1,2,3).
        /// </summary>
        public Color ConvertToColor(string cssColor, bool forBorder = true)
        {
            if (string.IsNullOrEmpty(cssColor))
            {
                return forBorder? Color.Black : Color.White;
            }

            try
            {
                if (cssColor[0] == '#')
                {
                    cssColor = cssColor.Substring(1);
                    return Color.FromArgb(Convert.ToInt32(cssColor.Substring(0, 2), 16),
                                          Convert.ToInt32(cssColor.Substring(2, 2), 16),
                                          Convert.ToInt32(cssColor.Substring(4, 2), 16));
                }

                // Short hex strings, values over 255 and input with fewer than three digit runs
                // end in the catch or skip this block and fall through to the default.
                var regex = Regex.Matches(cssColor, "\\d+");
                if (regex.Count > 2)
                {
                    var r = int.Parse(regex[0].Value);
                    var g = int.Parse(regex[1].Value);
                    var b = int.Parse(regex[2].Value);
                    return Color.FromArgb(r, g, b);
                }
            }
            catch
            {
            }

            return forBorder ? Color.Black : Color.White;
        }

        private void HelpClick(object sender, EventArgs e)
        {
            // Opens the link returned by ExternalFunkLinkBuilder through Process.Start.
            System.Diagnostics.Process.Start(ExternalFunkLinkBuilder.GetLink(397));
        }

        private void CancelClick(object sender, EventArgs e)
        {
            // Nothing is read back from the controls, so the element stays unchanged.
            Close();
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so any callback runs before this method
        /// returns; the callback always gets true with the edited element, and the using disposes
        /// the dialog afterwards.
        /// </summary>
        public static void ShowVisualElementCustomizationDialog(System.Windows.Forms.IWin32Window owner, ReportVisualElement visualElement, Action<ReportVisualElement, bool> onDefinitionUpdated)
        {
            using (var customizationDialog = new VisualElementCustomizationDialog(visualElement))
            {
                //Setting a delegate function
                customizationDialog.ApplyCustomization = (customizedUiModel) =>
                {
                    //Calling out Delegate with the customized model.
                    onDefinitionUpdated(customizedUiModel, true);
                };

                //show the Dialog
                customizationDialog.ShowDialog(owner);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualElementCustomizationDialog));
            this.button_OK = new TalvaDor.HButton();
            this.button_Cancel = new TalvaDor.HButton();
            this.button_Help = new TalvaDor.HButton();
            this.labelColor = new TalvaDor.HLabel();
            this.groupBorder = new System.Windows.Forms.GroupBox();
            this.labelWidth = new TalvaDor.HLabel();
            this.labelStyle = new TalvaDor.HLabel();
            this.borderStyleCombox = new TalvaDor.HComboBox();
            this.borderWidthStepper = new TalvaDor.HSimpleUpAndDown();
            this.borderColorPicker = new DevComponents.DotNetBar.ColorPickerButton();
            this.colorPickerBackground = new DevComponents.DotNetBar.ColorPickerButton();
            this.labelBackground = new TalvaDor.HLabel();
            this.checkShowHeader = new TalvaDor.HCheckBox();
            this.groupBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.button_OK.Location = new System.Drawing.Point(185, 295);
            this.button_OK.Margin = new System.Windows.Forms.Padding(4);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 29);
            this.button_OK.TabIndex = 12;
            this.button_OK.Text = "Ok";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.OkClick);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.button_Cancel.Location = new System.Drawing.Point(284, 295);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 29);
            this.button_Cancel.TabIndex = 13;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.CancelClick);
            // 
            // button_Help
            // 
            this.button_Help.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.button_Help.Location = new System.Drawing.Point(14, 295);
            this.button_Help.Margin = new System.Windows.Forms.Padding(4);
            this.button_Help.Name = "button_Help";
            this.button_Help.Size = new System.Drawing.Size(90, 29);
            this.button_Help.TabIndex = 13;
            this.button_Help.Text = "Help";
            this.button_Help.Click += new System.EventHandler(this.HelpClick);
            // 
            // labelColor
            // 
            this.labelColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelColor.Location = new System.Drawing.Point(14, 118);
            this.labelColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(102, 29);
            this.labelColor.TabIndex = 15;
            this.labelColor.Text = "Color";
            this.labelColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBorder
            // 
            this.groupBorder.Controls.Add(this.labelWidth);
            this.groupBorder.Controls.Add(this.labelStyle);
            this.groupBorder.Controls.Add(this.borderStyleCombox);
            this.groupBorder.Controls.Add(this.borderWidthStepper);
            this.groupBorder.Controls.Add(this.labelColor);
            this.groupBorder.Controls.Add(this.borderColorPicker);
            this.groupBorder.Location = new System.Drawing.Point(15, 16);
            this.groupBorder.Margin = new System.Windows.Forms.Padding(4);
            this.groupBorder.Name = "groupBorder";
            this.groupBorder.Padding = new System.Windows.Forms.Padding(4);
            this.groupBorder.Size = new System.Drawing.Size(361, 171);
            this.groupBorder.TabIndex = 9;
            this.groupBorder.TabStop = false;
            this.groupBorder.Text = "Border";
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelWidth.Location = new System.Drawing.Point(14, 42);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(44, 17);
            this.labelWidth.TabIndex = 20;
            this.labelWidth.Text = "Width";
            // 
            // labelStyle
            // 
            this.labelStyle.AutoSize = true;
            this.labelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelStyle.Location = new System.Drawing.Point(14, 82);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(39, 17);
            this.labelStyle.TabIndex = 19;
            this.labelStyle.Text = "Style";
            // 
            // borderStyleCombox
            // 
            this.borderStyleCombox.BorderColor = System.Drawing.Color.Black;
            this.borderStyleCombox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderStyleCombox.FormattingEnabled = true;
            this.borderStyleCombox.Location = new System.Drawing.Point(124, 79);
            this.borderStyleCombox.Name = "borderStyleCombox";
            this.borderStyleCombox.Size = new System.Drawing.Size(209, 25);
            this.borderStyleCombox.TabIndex = 17;
            // 
            // borderWidthStepper
            // 
            this.borderWidthStepper.Location = new System.Drawing.Point(124, 35);
            this.borderWidthStepper.Name = "borderWidthStepper";
            this.borderWidthStepper.Size = new System.Drawing.Size(208, 24);
            this.borderWidthStepper.TabIndex = 16;
            // 
            // borderColorPicker
            // 
            this.borderColorPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.borderColorPicker.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.borderColorPicker.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.borderColorPicker.Image = ((System.Drawing.Image)(resources.GetObject("borderColorPicker.Image")));
            this.borderColorPicker.Location = new System.Drawing.Point(210, 125);
            this.borderColorPicker.Name = "borderColorPicker";
            this.borderColorPicker.SelectedColorImageRectangle = new System.Drawing.Rectangle(1, 1, 120, 15);
            this.borderColorPicker.Size = new System.Drawing.Size(125, 22);
            this.borderColorPicker.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.borderColorPicker.TabIndex = 0;
            this.borderColorPicker.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            // 
            // colorPickerBackground
            // 
            this.colorPickerBackground.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.colorPickerBackground.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.colorPickerBackground.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.colorPickerBackground.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerBackground.Image")));
            this.colorPickerBackground.Location = new System.Drawing.Point(225, 201);
            this.colorPickerBackground.Name = "colorPickerBackground";
            this.colorPickerBackground.SelectedColorImageRectangle = new System.Drawing.Rectangle(1, 1, 120, 15);
            this.colorPickerBackground.Size = new System.Drawing.Size(125, 22);
            this.colorPickerBackground.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.colorPickerBackground.TabIndex = 1;
            this.colorPickerBackground.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            // 
            // labelBackground
            // 
            this.labelBackground.AutoSize = true;
            this.labelBackground.BackColor = System.Drawing.Color.Transparent;
            this.labelBackground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelBackground.Location = new System.Drawing.Point(21, 204);
            this.labelBackground.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBackground.Name = "labelBackground";
            this.labelBackground.Size = new System.Drawing.Size(80, 17);
            this.labelBackground.TabIndex = 17;
            this.labelBackground.Text = "Background:";
            // 
            // checkShowHeader
            // 
            this.checkShowHeader.AutoSize = true;
            this.checkShowHeader.BackColor = System.Drawing.SystemColors.Control;
            this.checkShowHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkShowHeader.Location = new System.Drawing.Point(23, 250);
            this.checkShowHeader.Margin = new System.Windows.Forms.Padding(4);
            this.checkShowHeader.Name = "checkShowHeader";
            this.checkShowHeader.Size = new System.Drawing.Size(155, 21);
            this.checkShowHeader.TabIndex = 6;
            this.checkShowHeader.Text = "Show Table Header";
            this.checkShowHeader.UseVisualStyleBackColor = true;
            // 
            // VisualElementCustomizationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(392, 345);
            this.Controls.Add(this.colorPickerBackground);
            this.Controls.Add(this.checkShowHeader);
            this.Controls.Add(this.labelBackground);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Help);
            this.Controls.Add(this.groupBorder);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VisualElementCustomizationDialog";
            this.Text = "Font";
            this.groupBorder.ResumeLayout(false);
            this.groupBorder.PerformLayout();
            this.borderWidthStepper.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Created in InitializeComponent; the table-only controls are shown or hidden when the
        /// dialog loads its values.
        /// </summary>
        private TalvaDor.HButton button_OK;
        private TalvaDor.HButton button_Cancel;
        private TalvaDor.HButton button_Help;
        private TalvaDor.HLabel labelColor;
        private System.Windows.Forms.GroupBox groupBorder;
        private TalvaDor.HLabel labelBackground;
        private TalvaDor.HCheckBox checkShowHeader;
        private ColorPickerButton colorPickerBackground;
        private ColorPickerButton borderColorPicker;
        private TalvaDor.HComboBox borderStyleCombox;
        private TalvaDor.HSimpleUpAndDown borderWidthStepper;
        private TalvaDor.HLabel labelStyle;
        private TalvaDor.HLabel labelWidth;

        #endregion
    }
}
