/*
 * Builds a narrow strip that shows the current view's name turned on its side, plus a panel,
 * hidden at first, that serves as a right-click menu of views. PopulateViewSelector reads the
 * shortcut list, orders its entries and has PopulateViewSelectorContextMenu create the rows,
 * separators and checkmark images. Those arrays stay null until then, so it has to run before any
 * call that reaches PlaceCheckmark or SetVisibility. A row click switches view, hands off to More
 * Views or toggles the view bar, and the checkmark then follows VerticalLabelText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.src.Controls.ViewSelector;

public class ViewSelector
{
    /// <summary>
    /// Row count for the menu, counting the More Views and View Bar rows; PopulateViewSelector
    /// replaces it with the shortcut count plus one before any rows are built.
    /// </summary>
    private int numberOfOptions = 18;
    
    private Panel viewSelectorVerticalPanel;
    private Panel viewSelectorContextMenu;
    private Label viewSelectorVerticalLabel;
    
    /// <summary>
    /// Row labels, the two separator lines and one checkmark image per row; all three are created
    /// together in PopulateViewSelectorContextMenu.
    /// </summary>
    private Label[] viewSelectorOptionLabels;
    private Label[] viewSelectorOptionSeparators;
    private Image[] viewSelectorOptionImages;
    
    /// <summary>
    /// Name drawn on the strip. When it is null the painter falls back to "GANTT CHART", and
    /// FindSelectedIndex compares it against the rows without regard to case.
    /// </summary>
    private string verticalLabelText;

    public ViewSelector()
    {
        Initialize();
    }

    public string VerticalLabelText
    {
        get => verticalLabelText;
        set => verticalLabelText = value;
    }

    public Panel ViewSelectorVerticalPanel => viewSelectorVerticalPanel;
    public Panel ViewSelectorContextMenu => viewSelectorContextMenu;
    
    public Label ViewSelectorVerticalLabel => viewSelectorVerticalLabel;
    
    /// <summary>
    /// The panel must exist before the label, since InitializeVerticalLabel adds the label into it.
    /// </summary>
    private void Initialize()
    {
        InitializeVerticalPanel();
        InitializeViewSelectorContextMenu();
        InitializeVerticalLabel();
    }

    private void InitializeViewSelectorContextMenu()
    {
        viewSelectorContextMenu = new Panel();
        viewSelectorContextMenu.BackColor = Color.LightGray;
        viewSelectorContextMenu.Visible = false;
    }

    /// <summary>
    /// Returns without change when no file, or no file language, is loaded; otherwise it shows the
    /// localized Gantt chart name and moves the checkmark to its row.
    /// </summary>
    public void SetDefaultState()
    {
        if (Global.app.mFile == null || Global.app.mFile.Lang == null)
        {
            return;
        }

        VerticalLabelText = Global.app.mFile.Lang.ValueForKey("kView_Gantt_Chart");
        ViewSelectorVerticalLabel.Invalidate();
        PlaceCheckmark();
    }

    /// <summary>
    /// Removes the previous rows and separators so that repopulating does not stack a second set on
    /// top.
    /// </summary>
    private void ResetContextMenu()
    {
        ViewSelectorContextMenu.Controls.Clear();
    }
    
    private void InitializeVerticalPanel()
    {
        viewSelectorVerticalPanel = new Panel();
        viewSelectorVerticalPanel.BackColor = Color.White;
        viewSelectorVerticalPanel.Dock = DockStyle.Left;
        viewSelectorVerticalPanel.Size = new Size(25, 600);
        viewSelectorVerticalPanel.TabIndex = 2;
        viewSelectorVerticalPanel.MouseDown += ViewSelectorVerticalPanel_MouseDown;
        viewSelectorVerticalPanel.Visible = true;
    }
    /// <summary>
    /// Each separator sits in a one-pixel gap, and every row at or past a separator index moves
    /// down one pixel per separator. With indexes 10 and 16, the first separator is at y = 10*25+2
    /// = 252, where row 9 (227 to 252) ends and row 10 starts at 253. The second is at 16*25+2+1 =
    /// 403, between row 15 ending at 403 and row 16 starting at 404.
    /// </summary>
    private void PopulateViewSelectorContextMenu(int firstSeparatorRow, int secondSeparatorRow)
    {
        var resources = new ComponentResourceManager(typeof(MainSolo));

        int separatorHeight = 1;
        int menuRowHeight = 25;
        
        int numberOfSeparators = 2;
      
        Image checkmarkImage = (Image) (resources.GetObject("checkmark"));

        int separatorHorizontalOffset = 2;
      
        // For 18 rows: 18*25 + 2*1 + 2*2 = 456 pixels.
        int estimatedHeight = numberOfOptions * menuRowHeight + numberOfSeparators * separatorHeight + 2 * separatorHorizontalOffset;

        viewSelectorOptionImages = new Image[numberOfOptions];
        
        for (int i = 0; i < numberOfOptions; i++)
        {
            // Each row gets its own entry from ResizeImage at 22×12, so the checkmark methods can
            // pick the image by row index.
            viewSelectorOptionImages[i] = MainSolo.ResizeImage(checkmarkImage, new Size(22, 12));
        }
        
       

        viewSelectorContextMenu.Size = new Size(200, estimatedHeight);
        viewSelectorOptionLabels = new Label[numberOfOptions];

        viewSelectorOptionSeparators = new Label[numberOfSeparators];
        viewSelectorOptionSeparators[0] = new Label();
        viewSelectorOptionSeparators[0].Enabled = false;
        viewSelectorOptionSeparators[0].BackColor = Color.Gray;
        // The gray line starts 28 pixels in, leaving white space for the checkmark column on its
        // left. Its 200-pixel width is cut off by the 195-pixel host.
        viewSelectorOptionSeparators[0].Location = new Point(28, 0);
        viewSelectorOptionSeparators[0].Size = new Size(200, separatorHeight);

        var separatorUserControl = new UserControl();
        separatorUserControl.BackColor = Color.White;
        separatorUserControl.Size = new Size(195, 1);
        separatorUserControl.Controls.Add(viewSelectorOptionSeparators[0]);
        separatorUserControl.Location =
            new Point(separatorHorizontalOffset, firstSeparatorRow * menuRowHeight + separatorHorizontalOffset);
        
        
        viewSelectorOptionSeparators[1] = new Label();
        viewSelectorOptionSeparators[1].Enabled = false;
        viewSelectorOptionSeparators[1].BackColor = Color.Gray;
        viewSelectorOptionSeparators[1].Location = new Point(28, 0);
        viewSelectorOptionSeparators[1].Size = new Size(200, separatorHeight);

        var separatorUserControl2 = new UserControl();
        separatorUserControl2.BackColor = Color.White;
        separatorUserControl2.Size = new Size(195, 1);
        separatorUserControl2.Controls.Add(viewSelectorOptionSeparators[1]);
        // The extra pixel matches the second one-pixel shift applied to rows at or past the second
        // separator.
        separatorUserControl2.Location =
            new Point(separatorHorizontalOffset, secondSeparatorRow * menuRowHeight + separatorHorizontalOffset + 1);

        

        viewSelectorContextMenu.Controls.Add(separatorUserControl);
        viewSelectorContextMenu.Controls.Add(separatorUserControl2);
        
        
        for (int i = 0; i < numberOfOptions; i++)
        {
            viewSelectorOptionLabels[i] = new Label();
            // Tags are 1-based; FindSelectedIndex subtracts one to get the array index back.
            viewSelectorOptionLabels[i].Tag = i + 1;
            viewSelectorOptionLabels[i].AutoSize = false;
            viewSelectorOptionLabels[i].TextAlign = ContentAlignment.MiddleLeft;
            viewSelectorOptionLabels[i].Padding = i == 0 ? new Padding(0, 0, 0, 0) : new Padding(0, 5, 0, 0);
            viewSelectorOptionLabels[i].Size = new Size(196, menuRowHeight);
            viewSelectorOptionLabels[i].Location =
                new Point(separatorHorizontalOffset, i * menuRowHeight + (i >= firstSeparatorRow ? separatorHeight : 0) +
                                                     (i >= secondSeparatorRow ? separatorHeight : 0) +
                                                     separatorHorizontalOffset);
            viewSelectorOptionLabels[i].ForeColor = Color.Black;
            viewSelectorOptionLabels[i].BackColor = Color.White;
            viewSelectorOptionLabels[i].Click += ViewSelectorContextMenu_Click;
            viewSelectorOptionLabels[i].MouseEnter += ViewSelectorContextMenuLabel_MouseEnter;
            viewSelectorOptionLabels[i].MouseLeave += ViewSelectorContextMenuLabel_MouseLeave;
            viewSelectorOptionLabels[i].ImageAlign = ContentAlignment.MiddleLeft;
            // Row 1 starts out checked until PlaceCheckmark runs.
            viewSelectorOptionLabels[i].Image = i == 1 ? viewSelectorOptionImages[1] : null;

            viewSelectorContextMenu.Controls.Add(viewSelectorOptionLabels[i]);
        }
    }

    /// <summary>
    /// The label fills the strip, so it forwards mouse-downs to the same handler the panel uses.
    /// </summary>
    private void InitializeVerticalLabel()
    {
        viewSelectorVerticalLabel = new Label();
        viewSelectorVerticalLabel.AutoSize = false;
        viewSelectorVerticalLabel.Dock = DockStyle.Left;
        viewSelectorVerticalLabel.TextAlign = ContentAlignment.MiddleCenter;
        viewSelectorVerticalLabel.Size = new Size(25, 600);
        viewSelectorVerticalLabel.ForeColor = Color.FromArgb(49, 117, 41);
        viewSelectorVerticalLabel.BackColor = Color.White;
        viewSelectorVerticalLabel.MouseDown += ViewSelectorVerticalPanel_MouseDown;
        viewSelectorVerticalLabel.Paint += VerticalLabel_Paint;
        viewSelectorVerticalPanel.Controls.Add(viewSelectorVerticalLabel);
    }

    /// <summary>
    /// With no file loaded the menu is only hidden. A right click toggles the menu, placed just
    /// right of the strip and centred on its height, in the client coordinates of the strip's
    /// parent. Any other button hides the menu.
    /// </summary>
    public void ViewSelectorVerticalPanel_MouseDown(object sender, MouseEventArgs e)
    {
        if (Global.app.mFile == null)
        {
            HideContextMenu();

            return;
        }
        
        if (e.Button == MouseButtons.Right)
        {
            int panelRightEdge = viewSelectorVerticalPanel.Width;
            // Example: a 600-pixel strip and a 456-pixel menu give a top of 300 - 228 = 72.
            int panelVerticalCenter = viewSelectorVerticalPanel.Height / 2 - viewSelectorContextMenu.Height / 2;

            Point offsetPointInPanel = new Point(panelRightEdge, panelVerticalCenter);
            Point screenPointInPanel = viewSelectorVerticalPanel.PointToScreen(offsetPointInPanel);

            Point parentCoordinatesOfPoint = viewSelectorVerticalPanel.Parent.PointToClient(screenPointInPanel);
            var parentSize = viewSelectorVerticalPanel.Parent.ClientRectangle;
            
            // The menu is clamped to the parent's right and bottom edges, then to its top. A menu
            // taller than the parent therefore ends up at y = 0 and runs past the bottom.
            if (parentCoordinatesOfPoint.X + viewSelectorContextMenu.Width> parentSize.Width)
            {
                parentCoordinatesOfPoint.X = parentSize.Width - viewSelectorContextMenu.Width;
            }
            if (parentCoordinatesOfPoint.Y + viewSelectorContextMenu.Height > parentSize.Height)
            {
                parentCoordinatesOfPoint.Y = parentSize.Height - viewSelectorContextMenu.Height;
            }
            if (parentCoordinatesOfPoint.Y < 0)
            {
                parentCoordinatesOfPoint.Y = 0;
            }

            viewSelectorContextMenu.Location = parentCoordinatesOfPoint;
            // A second right click while the menu is open closes it again.
            viewSelectorContextMenu.Visible = !viewSelectorContextMenu.Visible;
            viewSelectorContextMenu.BringToFront();
        }
        else
        {
            HideContextMenu();
        }
    }

    /// <summary>
    /// Draws the name in upper case, rotated a quarter turn counterclockwise so it reads from
    /// bottom to top.
    /// </summary>
    private void VerticalLabel_Paint(object sender, PaintEventArgs e)
    {
        var s = sender as Label;

        if (s == null)
        {
            return;
        }

        string str = (verticalLabelText?.ToUpper()) ?? "GANTT CHART";
        Font font = new Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
        Color color = Color.FromArgb(49, 117, 41);

        Graphics g = e.Graphics;

        // Translating to the centre, rotating, then shifting back by half the swapped size leaves
        // a frame in which x runs along the label's height and y across its width.
        g.TranslateTransform(s.Width / 2, s.Height / 2);
        g.RotateTransform(-90f);
        g.TranslateTransform(-s.Height / 2, -s.Width / 2);
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;

        SizeF textSize = e.Graphics.MeasureString(str, font);

        // Centred along the strip's length and across the panel's width.
        g.DrawString(str, font, new SolidBrush(color),
            new PointF(s.Height / 2f - textSize.Width / 2, viewSelectorVerticalPanel.Width / 2f - textSize.Height / 2));
    }

    private void ViewSelectorContextMenu_Click(object sender, EventArgs e)
    {
        // The leading indent is trimmed before the row text is compared with the localized names.
        string viewName = (sender as Label).Text;
        viewName = viewName.TrimStart();
        bool skipCheckmarkPlacementRightNow = false;

        // The View Bar row toggles both the shortcut list and this strip, then saves the shortcut
        // list's visibility in the app settings.
        if (viewName == Global.app.Lang.ValueForKey("kView_ViewBar"))
        {
            Global.app.listViewShortcuts.Visible = !Global.app.listViewShortcuts.Visible;
            HideContextMenu();
            viewSelectorVerticalPanel.Visible = !viewSelectorVerticalPanel.Visible;

            Global.app.AppSettings.ShowViewBar = Global.app.listViewShortcuts.Visible;
            Global.app.AppSettings.SaveOptions();
        }
        else
        {
            if (viewName == Global.app.Lang.ValueForKey("kView_MoreViews"))
            {
                // More Views hands off to buttonItemMoreViews_Click and skips the checkmark update
                // here.
                skipCheckmarkPlacementRightNow = true;
                Global.app.buttonItemMoreViews_Click(null, EventArgs.Empty);
            }
            else
            {
                viewSelectorVerticalLabel.Invalidate();
                // The row text goes through the same GetCorrectCalendarViewName mapping that
                // PopulateViewSelector uses to look up view types.
                viewName = Global.app.GetCorrectCalendarViewName(viewName);
                Global.app.SwitchToView(viewName, true);
            }
        }

        if (!skipCheckmarkPlacementRightNow)
        {
            PlaceCheckmark();
        }

        HideContextMenu();
    }
    
    /// <summary>
    /// Returns the row index of the current view. VerticalLabelText is lowered and matched against
    /// each trimmed, lowered row text; when it is empty, the label's own Text is used as it is.
    /// With no match the result is the More Views row index, which PlaceCheckmark then clears, so
    /// no row shows a checkmark.
    /// </summary>
    private int FindSelectedIndex()
    {
        string selectedViewCandidate = null;
        
        if (!String.IsNullOrEmpty(VerticalLabelText))
        {
            selectedViewCandidate = VerticalLabelText.ToLowerInvariant();
        }
       
        else
        {
            selectedViewCandidate = viewSelectorVerticalLabel.Text;
        }
        
        if (selectedViewCandidate == null)
        {
            return -1;
        }
        
        foreach (Label lbl in viewSelectorOptionLabels)
        {
            if (lbl.Text.TrimStart().ToLowerInvariant() == selectedViewCandidate)
            {
                return (int) lbl.Tag - 1;  
            }
        }

        return (int) viewSelectorOptionLabels[viewSelectorOptionLabels.Length - 2].Tag - 1;
    }
    
    /// <summary>
    /// Marks one row and clears the rest. The loop stops before the last row, whose image
    /// UpdateViewBarCheckmark sets from the strip's visibility. The More Views row is cleared
    /// afterwards in every case. Example with 17 rows: a match at 4 checks row 4; no match returns
    /// 15, which the loop checks and the last line then clears.
    /// </summary>
    public void PlaceCheckmark()
    {
        int index = FindSelectedIndex();
        
        if (index < 0)
        {
            return;
        }

        int countOfLabels = viewSelectorOptionLabels.Count() - 1;
        
        if (countOfLabels < 0)
        {
            return;
        }
        
        UpdateViewBarCheckmark();
        
        for (int i = 0; i < countOfLabels; i++)
        {
            if (i == index)
            {
                viewSelectorOptionLabels[i].Image = viewSelectorOptionImages[index];
            }
            else
            {
                viewSelectorOptionLabels[i].Image = null;
            }
        }

        viewSelectorOptionLabels[viewSelectorOptionLabels.Length - 2].Image = null;
    }
    
    /// <summary>
    /// The name only gets a checkmark if it equals a row's text, ignoring case and the indent.
    /// </summary>
    public void UpdateForView(string viewName)
    {
        VerticalLabelText = viewName;
        ViewSelectorVerticalLabel.Invalidate();
        PlaceCheckmark();
    }
    
    /// <summary>
    /// Hover highlight: a row turns gray while the pointer is over it and goes back to white when
    /// it leaves.
    /// </summary>
    private void ViewSelectorContextMenuLabel_MouseEnter(object sender, EventArgs e)
    {
        var label = sender as Label;
        if (label != null)
            label.BackColor = Color.LightGray;
    }

    private void ViewSelectorContextMenuLabel_MouseLeave(object sender, EventArgs e)
    {
        var label = sender as Label;
        if (label != null)
            label.BackColor = Color.White;
    }
 
    /// <summary>
    /// Rebuilds the menu from the shortcut list; the row count is the shortcut count plus one, the
    /// extra row being View Bar. With a file open, every shortcut except More Views is sorted into
    /// project-summary views first and other views after, keeping list order within each group, and
    /// a separator follows each group. Without a file the items keep list order and the separators
    /// use rows 10 and 16. The last two rows are then relabelled More Views and View Bar.
    /// </summary>
    public void PopulateViewSelector()
    {
        numberOfOptions = Global.app.listViewShortcuts.Items.Count + 1;
        var projectSummaryBasedItems = new List<string>();
        var projectViewBasedItems = new List<string>();
        var correctlyOrderedItems = new List<string>();

        if (numberOfOptions > 1)
        {
            foreach (ListViewItem item in Global.app.listViewShortcuts.Items)
            {
                if (Global.app.mFile != null)
                {
                    if (!item.Text.Equals(Global.app.Lang.ValueForKey("kView_MoreViews")))
                    {
                        var viewName = Global.app.GetCorrectCalendarViewName(item.Text);
      
                        if (Global.app.mFile.Views[viewName].ItemsType == ClassType.ProjectSummaries)
                        {
                            projectSummaryBasedItems.Add(item.Text);
                        }
                        else
                        {
                            projectViewBasedItems.Add(item.Text);
                        }
                    }
                }
                else
                {
                    correctlyOrderedItems.Add(item.Text);
                }
            }
                
            ResetContextMenu();
 
            // An empty group falls back to row 10 or 16. Example: 3 summary views, 12 other views
            // and More Views make 16 shortcuts and 17 rows. The separators then fall before rows 3
            // and 15, and rows 15 and 16 become More Views and View Bar.
            var firstSeparatorRowIndex = projectSummaryBasedItems.Count == 0 ? 10 : projectSummaryBasedItems.Count;
            var secondSeparatorRowIndex = projectViewBasedItems.Count == 0 ? 16 : projectViewBasedItems.Count + projectSummaryBasedItems.Count;
                
            PopulateViewSelectorContextMenu(firstSeparatorRowIndex, secondSeparatorRowIndex);

            foreach (var item in projectSummaryBasedItems)
            {
                correctlyOrderedItems.Add(item);
            }

            foreach (var item in projectViewBasedItems)
            {
                correctlyOrderedItems.Add(item);
            }
            
            for (int i = 0; i < correctlyOrderedItems.Count; i++)
            {
                // Seven leading spaces leave room for the left-aligned checkmark image; the click
                // handler and FindSelectedIndex trim them off again.
                viewSelectorOptionLabels[i].Text = "       " + correctlyOrderedItems[i];
            }
            
            // More Views and View Bar
            viewSelectorOptionLabels[viewSelectorOptionLabels.Length - 2].Text =
                "       " + Global.app.Lang.ValueForKey("kView_MoreViews");
            viewSelectorOptionLabels[viewSelectorOptionLabels.Length - 1].Text =
                "       " + Global.app.Lang.ValueForKey("kView_ViewBar");
        }
    }
    
    public void HideContextMenu()
    {
        viewSelectorContextMenu.Visible = false;
    }
    
    /// <summary>
    /// Also refreshes the View Bar row's checkmark to match the new state.
    /// </summary>
    public void SetVisibility(bool state)
    {
        viewSelectorVerticalPanel.Visible = state;
        UpdateViewBarCheckmark();
    }

    /// <summary>
    /// The last row shows the checkmark while the strip is hidden and shows none while the strip is
    /// visible.
    /// </summary>
    private void UpdateViewBarCheckmark()
    {
        int lastCellIndex = viewSelectorOptionLabels.Count() - 1;

        if (!viewSelectorVerticalPanel.Visible)
        {
            viewSelectorOptionLabels[lastCellIndex].Image = viewSelectorOptionImages[lastCellIndex];
        }
        else
        {
            viewSelectorOptionLabels[lastCellIndex].Image = null;
        }
    }
}
