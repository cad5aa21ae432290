/*
 * Shows a top-docked strip with an icon, a message, a "view problems" button and a close button,
 * arranged in a single-row, four-column table, and paints a thin orange outline around itself. The
 * constructor builds every child control, looks up the label and button text by key, and wires
 * both buttons. The view button raises ViewProblemsClicked for the host to handle, while the close
 * button only hides the bar. On resize, the inner table is resized to the client area and laid out
 * again before a repaint, and any exception goes to Tracking.TrackError.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;

#endregion

namespace Velvario.GalraLix.src.Controls.Erix
{
  public class ErixNotificationBar : UserControl
  {
    #region Constants

    /// <summary>
    /// Shared by the view button's flat border and the outline drawn in OnPaint, so both always
    /// match.
    /// </summary>
    private readonly Color borderColor = Color.FromArgb(238, 147, 17);
    // orange border color

    private const float borderWidth = 0.5f;

    #endregion

    #region Fields

    private readonly Label messageLabel;
    private readonly PictureBox aboutIcon;
    private readonly Button viewProblemsButton;
    private readonly Button closeButton;
    private readonly TableLayoutPanel layout;

    #endregion Fields

    #region Constructors

    public ErixNotificationBar()
    {
      this.Height = 34;
      this.Dock = DockStyle.Top;
      this.Margin = Padding.Empty;
      this.Padding = new Padding(0, 0, 2, 0);   // ← compensate right border, light fix for misaligned right side of close button
      this.BackColor = Color.FromArgb(255, 230, 159);
      this.ForeColor = Color.Black;
      this.Font = new Font("Microsoft Sans Serif", 9f);
      this.TabStop = false;

      aboutIcon = new PictureBox
      {
        Anchor = AnchorStyles.None,
        BackColor = Color.Transparent,
        SizeMode = PictureBoxSizeMode.Zoom,     // ✅ auto-scale
        Size = new Size(24, 24),                // ✅ available space
        Margin = new Padding(8, 0, 4, 0)        // left, top, right, bottom
      };

      // --- TableLayoutPanel setup ---
      layout = new TableLayoutPanel
      {
        ColumnCount = 4,
        RowCount = 1,
        Dock = DockStyle.Fill,
        Margin = Padding.Empty,
        Padding = Padding.Empty,
        BackColor = Color.Transparent
      };

      // Column 0 sizes to the icon plus its margins (24 + 8 + 4 = 36 px), and column 2 sizes to
      // the view button. Column 3 is fixed at 32 px, and the message column takes whatever width
      // is left.
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));          // icon
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));      // message (expanding)
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));          // button (auto)
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32));      // button (fixed width)
      layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

      // --- Message Label ---
      messageLabel = new Label
      {
        AutoSize = true,
        Anchor = AnchorStyles.Left,
        Margin = Padding.Empty,
        Padding = new Padding(0, 3, 0, 0),
        Text = Global.lang.ValueForKey("kProjectProblemsBarLabel")
      };

      // --- Button ("View") ---
      viewProblemsButton = new Button
      {
        AutoSize = true,
        Anchor = AnchorStyles.None,
        BackColor = Color.Transparent,
        FlatStyle = FlatStyle.Flat,
        ForeColor = Color.Black,
        Margin = new Padding(0, 0, 1, 0),
        Padding = new Padding(4, 0, 4, 0),    // optional inner padding
        Text = Global.lang.ValueForKey("kProjectProblemsBarViewButton"),
        UseVisualStyleBackColor = false
      };

      // The transparent hover and press colours keep the button from changing shade under the
      // mouse, so only the orange border marks it.
      viewProblemsButton.FlatAppearance.BorderColor = borderColor;
      viewProblemsButton.FlatAppearance.BorderSize = 1;
      viewProblemsButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
      viewProblemsButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
      viewProblemsButton.Click += ViewProblemsButton_Click;

      // --- Close Button ---
      closeButton = new Button
      {
        Anchor = AnchorStyles.None,
        BackColor = Color.Transparent,
        FlatStyle = FlatStyle.Flat,
        ForeColor = Color.Black,
        Margin = Padding.Empty,
        Text = "x",
        UseVisualStyleBackColor = false
      };

      // With no border, only the "x" glyph shows. The larger font makes it readable inside the
      // fixed 32 px column.
      closeButton.FlatAppearance.BorderSize = 0;
      closeButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
      closeButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
      closeButton.Font = new Font("Microsoft Sans Serif", 11f);
      closeButton.Click += CloseButton_Click;

      // --- Add controls to layout ---
      layout.Controls.Add(aboutIcon, 0, 0);
      layout.Controls.Add(messageLabel, 1, 0);
      layout.Controls.Add(viewProblemsButton, 2, 0);
      layout.Controls.Add(closeButton, 3, 0);

      // --- Add layout to notification bar ---
      this.Controls.Add(layout);
    }

    #endregion

    #region Events

    /// <summary>
    /// Raised only from the view button's click, with this bar as sender and empty arguments.
    /// </summary>
    public event EventHandler ViewProblemsClicked;

    #endregion

    #region Methods

    /// <summary>
    /// The inner table is synced inside suspended layout so the children are positioned once for
    /// the new size, then the whole bar is invalidated so the border is redrawn at the new edges.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);

      try
      {
        // Suspend layout while resizing
        this.SuspendLayout();

        // Sync TableLayout size first
        if (layout != null)
        {
          layout.SuspendLayout();
          // This uses the full client size. The control's right Padding of 2 is applied by docking
          // when this.PerformLayout runs afterwards.
          layout.Width = this.ClientSize.Width;
          layout.Height = this.ClientSize.Height;
          layout.PerformLayout();
          layout.ResumeLayout(performLayout: true);
        }

        // Recalculate positions
        this.PerformLayout();
        this.ResumeLayout(true);

        // Force redraw
        this.Invalidate();
      }
      catch (Exception ex)
      {
        // The error is reported and swallowed, so a failed resize never propagates to the caller.
        Tracking.TrackError(ex, null);
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      using (var pen = new Pen(borderColor, borderWidth))
      {
        // Subtracting 1 keeps the right and bottom lines on the last visible pixel. For a 34 px
        // tall bar, the bottom edge is drawn at y = 33.
        e.Graphics.DrawRectangle(
        pen,
        0,                                                     // absolute left
        0,                                                     // absolute top
        Width - 1,                                             // absolute right
        Height - 1                                             // absolute bottom
        );
      }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Zoom mode scales any assigned image to fit the 24×24 box while keeping its aspect ratio.
    /// </summary>
    public Image Icon
    {
      get => aboutIcon.Image;
      set => aboutIcon.Image = value;
    }

    /// <summary>
    /// Setting this replaces the text looked up by key in the constructor, and the auto-sized label
    /// grows within the expanding column.
    /// </summary>
    public string Message
    {
      get => messageLabel.Text;
      set => messageLabel.Text = value;
    }

    #endregion

    #region Function

    private void ViewProblemsButton_Click(object sender, EventArgs e)
    {
      // With no subscribers, the click does nothing.
      this.ViewProblemsClicked?.Invoke(this, EventArgs.Empty);
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
      // This only makes the bar invisible. It stays in its parent, keeps its state, can be shown
      // again, and raises no event.
      this.Hide();
    }

    #endregion
  }
}
