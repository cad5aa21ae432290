/*
 * Shows a white, bordered popup that explains one grid column. For a task or resource field code,
 * it looks up a localized title, a description and an optional "More" link, then sizes itself
 * around the text. SetDataSuccessfuly drives the flow: SetTooltipMessageAndLink runs
 * ComputeTooltipDataIfAvailable inside a try block, copies the computed strings into the labels,
 * measures them and sets the control's size and layout. Showing is delayed by timerUntilVisible,
 * whose one-second tick shows the tooltip only while isScheduledToShow is set; HideNow cancels
 * that schedule and re-arms canBeScheduledToShow. Clicking the link starts the stored hyperlink
 * string as a process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalvaDor;
using Velvario.GalraLix.src.Controls.ButtonTooltips;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Screens.Common
{
    public class ColumnTooltip : UserControl
    {
        /// <summary>
        /// Filled by ComputeTooltipDataIfAvailable and copied into the labels by
        /// SetTooltipMessageAndLink. Only the link content is reset per call, so the title and
        /// description keep their values from earlier calls.
        /// </summary>
        private string descriptionLabelContent = "";
        private string nameLabelContent = "";
        private string hyperlinkContent = "";

        private HLabel descriptionLabel;
        private HLabel nameLabel;
        private LinkLabel linkLabel;
        /// <summary>
        /// The target actually opened by LinkLabel_LinkClicked. It is copied from hyperlinkContent
        /// after each compute that does not throw, and an empty value hides the link.
        /// </summary>
        private string hyperlinkString = "";

        /// <summary>
        /// Each tick stops the timer, so once started it fires a single time after its one-second
        /// interval.
        /// </summary>
        public System.Windows.Forms.Timer timerUntilVisible;
        /// <summary>
        /// This class only ever sets it to false; a true value comes in through the public field
        /// and is acted on at the next timer tick.
        /// </summary>
        public bool isScheduledToShow = false;
        /// <summary>
        /// Starts false, is cleared when the tick shows the tooltip, and is set back to true by
        /// HideNow.
        /// </summary>
        public bool canBeScheduledToShow;

        /// <summary>
        /// Raised by MouseTimer_Tick when the cursor crosses the control's edge, one call per
        /// crossing.
        /// </summary>
        public EventHandler MouseEnterTooltip;
        public EventHandler MouseLeaveTooltip;

        /// <summary>
        /// Last hover state seen by MouseTimer_Tick; comparing against it makes enter and leave
        /// fire only on a change.
        /// </summary>
        public bool IsMouseOver { get; private set; } = false;

        public ColumnTooltip()
        {
            // Builds the labels, the link and the timer before anything can call
            // SetDataSuccessfuly, which writes to them.
            this.InitializeComponents();
            // Double buffering keeps the custom border and fill from OnPaint from flickering
            // during redraws.
            this.DoubleBuffered = true;
        }

        /// <returns>true if successfuly loaded, false if there is no description</returns>
        public bool SetDataSuccessfuly(bool areItemsOfTypeTask, int fieldType, Point location)
        {
            // The location is applied whether or not data was found, so a false result still moves
            // the control.
            var result = this.SetTooltipMessageAndLink(areItemsOfTypeTask, fieldType);
            this.Location = location;
            return result;
        }

        public string debugText = "";
        public int debugStep = 1;

        /// <summary>
        /// Fills the three content fields for one column and returns false when the code has no
        /// description. The title comes from the item kind's column-key table when fieldType is
        /// below that table's count and the entry is non-null; otherwise the title from an earlier
        /// call stays. Each recognized code sets a description key and, in most cases, a link from
        /// ExternalFunkLinkBuilder.
        /// </summary>
        public bool ComputeTooltipDataIfAvailable(bool areItemsOfTypeTask, int fieldType)
        {
            // Reset on every call so that codes without a link, such as 23 and 205 for tasks,
            // leave it empty, which later hides the link.
            this.hyperlinkContent = "";
            if (areItemsOfTypeTask)
            {
                // Both checks must pass before indexing, so a code beyond the table, such as 1280,
                // keeps the previous title unless its case sets one.
                if (fieldType < ColumnTitles.TASK_COLUMNS_KEYS.Count() && ColumnTitles.TASK_COLUMNS_KEYS[fieldType] != null)
                {
                    this.nameLabelContent = Global.lang.FENVEVEXDictionary[ColumnTitles.TASK_COLUMNS_KEYS[fieldType]];
                }
                // Each case pairs a task field code with a description key and a link id. Several
                // codes share one link id; for example, 35 and 36 both use 67.
                switch (fieldType)
                {
                    case 14:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskName"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(110);
                        break;

                    case 49:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskResourceNames"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(64);
                        break;

                    case 29:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskDuration"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(87);
                        break;

                    case 35:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskStart"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(67);
                        break;

                    case 36:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskFinish"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(67);
                        break;

                    case 0:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskWork"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(86);
                        break;

                    case 47:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskPredecessors"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(76);
                        break;

                    case 32:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskPercentComplete"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(227);
                        break;

                    case 1280:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskTaskMode"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(84);
                        break;

                    case 128:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskType"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(138);
                        break;

                    case 428:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskRisk"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(331);
                        break;

                    case 1335:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskPeak"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(166);
                        break;

                    case 43:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskBaselineStart"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(66);
                        break;

                    case 44:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskBaselineFinish"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(66);
                        break;

                    case 6:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskBaselineCost"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(66);
                        break;

                    case 27:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskBaselineDuration"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(66);
                        break;

                    case 402:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskTaskCalendar"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(79);
                        break;

                    case 48:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskSuccessors"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(76);
                        break;

                    case 5:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskCost"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(69);
                        break;

                    case 41:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskActualStart"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(77);
                        break;

                    case 2:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskActualWork"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(77);
                        break;

                    case 42:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskActualFinish"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(77);
                        break;

                    case 28:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskActualDuration"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(77);
                        break;

                    case 7:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskActualCost"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(69);
                        break;

                    // No link is set here, so hyperlinkContent stays empty and
                    // SetTooltipMessageAndLink hides the link.
                    case 23:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskID"];
                        break;

                    case 17:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskConstraintType"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(61);
                        break;

                    case 18:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskConstraintDate"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(61);
                        break;

                    case 437:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskDeadline"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(63);
                        break;

                    case 205:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskIndicators"];
                        break;

                    case 94:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskNotes"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(328);
                        break;

                    case 225:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskOverallocated"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(78);
                        break;

                    case 16:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskWBS"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(116);
                        break;

                    case 1:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskBaselineWork"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(66);
                        break;

                    case 3:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskWorkVariance"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(141);
                        break;

                    case 33:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskPercentWorkComplete"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(180);
                        break;

                    case 31:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskRemainingDuration"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(77);
                        break;

                    case 4:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskRemainingWork"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(77);
                        break;

                    default:
                        {
                            // Unlisted codes return false with the description left from the
                            // previous call; SetTooltipMessageAndLink still copies it into the
                            // label and resizes.
                            return false;
                        }
                }

            }
            else
            {
                // Same title lookup, but against the resource column-key table.
                if (fieldType < ColumnTitles.RESOURCE_COLUMNS_KEYS.Count() && ColumnTitles.RESOURCE_COLUMNS_KEYS[fieldType] != null)
                {
                    this.nameLabelContent = Global.lang.FENVEVEXDictionary[ColumnTitles.RESOURCE_COLUMNS_KEYS[fieldType]];
                }
                switch (fieldType)
                {
                    case 1:
                        // This case replaces the table title with a fixed key and reuses the
                        // task-name description text.
                        this.nameLabelContent = Global.lang.FENVEVEXDictionary["kResourceFieldColumn_ResourceName"];
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_TaskName"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(109);
                        break;

                    case 35:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_ResourceEmailAddress"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(109);
                        break;

                    case 299:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_ResourceMaterialLabel"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(109);
                        break;

                    case 2:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_ResourceInitials"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(109);
                        break;

                    case 3:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_ResourceGroup"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(109);
                        break;

                    case 4:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_ResourceMaxUnits"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(167);
                        break;

                    case 6:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_ResourceStandardRate"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(73);
                        break;

                    case 18:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_ResourceCostPerUse"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(73);
                        break;

                    case 5:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_ResourceBaseCalendar"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(81);
                        break;

                    case 10:
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_ResourceCode"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(138);
                        break;

                    case 144:
                        // The title comes from a team planner key, replacing whatever the table
                        // lookup set.
                        this.nameLabelContent = Global.lang.FENVEVEXDictionary["kTeamPlanner_UnscheduledTasks"];
                        this.descriptionLabelContent = Global.lang.FENVEVEXDictionary["kColumnTooltip_UnscheduledTasks"];
                        this.hyperlinkContent = ExternalFunkLinkBuilder.GetLink(145);
                        break;

                    default:
                        {
                            return false;
                        }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the compute step, then moves the content into the labels and sizes the control. If
        /// the compute throws, it reports the item kind and fieldType to tracking and returns false
        /// before any label, link or size change, so the control keeps its previous look. A false
        /// result without an exception still refreshes the labels and size.
        /// </summary>
        private bool SetTooltipMessageAndLink(bool areItemsOfTypeTask, int fieldType)
        {
            var result = false;
            try
            {
                result = this.ComputeTooltipDataIfAvailable(areItemsOfTypeTask, fieldType);
            }
            catch (Exception e)
            {
                Tracking.TrackError(e, new Dictionary<string, string>() { { "areItemsOfTypeTask", areItemsOfTypeTask?"true":"false" }, { "fieldType", fieldType.ToString() } });
                return false;
            }
            // The text must be assigned before PreferredSize is read, because PreferredSize
            // measures the current text.
            this.descriptionLabel.Text = this.descriptionLabelContent;
            this.nameLabel.Text = this.nameLabelContent;
            this.hyperlinkString = this.hyperlinkContent;

            var nameLabelSize = this.nameLabel.PreferredSize;
            var desciptionLabelSize = this.descriptionLabel.PreferredSize;

            // The height is 15 px of margin plus both labels; the width is the wider label plus
            // 20. For example, a name 13 high and 60 wide with a description 26 high and 180 wide
            // gives 54 by 200.
            int tooltipSizeHeight = (nameLabelSize.Height + desciptionLabelSize.Height) + 15;
            int tooltipSizeWidth = Math.Max(nameLabelSize.Width, desciptionLabelSize.Width) + 20;

            // An empty string from the compute hides "More" and adds no height for it.
            if (string.IsNullOrEmpty(this.hyperlinkString))
            {
                this.linkLabel.Visible = false;
            }
            else
            {
                this.linkLabel.Visible = true;
                // LinkLabel rejects overlapping link ranges, so the old link is cleared before the
                // whole "More" text, from 0 to its length, is added as one link.
                this.linkLabel.Links.Clear();
                linkLabel.Links.Add(0, linkLabel.Text.Length, this.hyperlinkString);

                var linkLabelSize = this.linkLabel.PreferredSize;
                // Continuing the example, a link 13 high adds 18, giving 72. The width grows only
                // if the link plus 20 exceeds 200.
                tooltipSizeHeight += linkLabelSize.Height + 5;
                tooltipSizeWidth = Math.Max(tooltipSizeWidth, linkLabelSize.Width + 20);

                // The link is stretched to the tooltip width minus the same 20 px margin used for
                // the labels.
                this.linkLabel.Width = tooltipSizeWidth - 20;
                // This uses the description's Y from before it is moved under the name at the end
                // of this method.
                this.linkLabel.Location = new Point(linkLabel.Location.X, this.descriptionLabel.Location.Y + desciptionLabelSize.Height + 5);
            }

            this.Size = new Size(tooltipSizeWidth, tooltipSizeHeight);
            // The description goes 5 px below the name's measured height. A name at y 0 that is 13
            // high puts the description at y 18.
            this.descriptionLabel.Location = new Point(this.descriptionLabel.Location.X, this.nameLabel.Location.Y + nameLabelSize.Height + 5);
            return result;
        }

        private void InitializeComponents()
        {
            // The timer is created here, not started; the tick handler stops it again after one
            // firing.
            this.timerUntilVisible = new System.Windows.Forms.Timer();
            // The interval is in milliseconds, so a scheduled show waits one second.
            this.timerUntilVisible.Interval = 1000;
            this.timerUntilVisible.Tick += HoverUntilTooltipBecomesVisible_Tick;
            this.isScheduledToShow = false;

            // 
            // nameLabel
            // 
            this.nameLabel = new HLabel
            {
                Text = "NAME",
                ForeColor = Color.Black,
                Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold, GraphicsUnit.Point, 0),
                Size = new Size(30, 180),
                AutoSize = true
            };
            // 
            // descriptionLabel
            // 
            this.descriptionLabel = new HLabel
            {
                Text = "DESCRIPTION",
                ForeColor = Color.Black,
                Location = new Point(0, 28),
                Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0),
                Size = new Size(60, 580),
                AutoSize = true,
                MaximumSize = new Size(180, 0)
            };
            // 
            // linkLabel
            // 
            this.linkLabel = new LinkLabel
            {
                Dock = DockStyle.Bottom,
                Text = "More",
                TextAlign = ContentAlignment.MiddleLeft,
                LinkColor = Color.Blue,
                ActiveLinkColor = Color.Blue,
                Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0),
                VisitedLinkColor = Color.Blue,
                Width = 180
            };
            // Starts empty so a click before any data is set has nothing stored to open.
            this.hyperlinkString = "";
            this.linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);

            // With Dpi scaling on a 120 dpi base, children are scaled by screen DPI divided by
            // 120; at 96 dpi, that is 0.8.
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // Controls are added after they are configured; the link is docked to the bottom edge.
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.linkLabel);
            var myColor = Color.FromArgb(255, 255, 255);
            this.BackColor = myColor;
            // The 5 px padding on each side and the 200 by 100 size are defaults until
            // SetTooltipMessageAndLink sets the real size.
            this.Padding = new Padding(5, 5, 5, 5);
            this.Size = new Size(200, 100);
        }

        /// <summary>
        /// Paints a one-pixel grey frame, then fills the inside with BackColor, leaving the frame
        /// pixels untouched.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var g = e.Graphics;

            // Draw the border
            Rectangle borderRect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // The rectangle is one pixel smaller because a 1 px pen draws its right and bottom
            // edges on the last column and row. For a width of 200, the frame lies at x 0 and x
            // 199.
            using (Pen borderPen = new Pen(Color.FromArgb(161, 161, 161), 1))
            {
                g.DrawRectangle(borderPen, borderRect);
            }

            //Draw the body
            Rectangle bodyRect = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
            // The fill starts at (1,1) with size minus 2, so it covers x 1 to 198 for a width of
            // 200 and does not overwrite the frame.
            using (SolidBrush bodyBrush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(bodyBrush, bodyRect);
            }
        }

        /// <summary>
        /// Shows the tooltip only if it is still scheduled when the second has passed; HideNow in
        /// the meantime clears the flag and stops the timer.
        /// </summary>
        private void HoverUntilTooltipBecomesVisible_Tick(object sender, EventArgs e)
        {
            if (this.isScheduledToShow)
            {
                // This shows the instance held in Global.app.columnTooltip1, not necessarily the
                // one whose timer ticked.
                Global.app.columnTooltip1.ShowNow();
                this.isScheduledToShow = false;
                this.canBeScheduledToShow = false;
            }
            // The timer stops even when nothing was scheduled, so each start produces at most one
            // tick.
            timerUntilVisible.Stop();
        }

        public bool IsCursorOverControl()
        {
            // Cursor.Position is in screen coordinates; PointToClient converts it so it can be
            // tested against ClientRectangle, which starts at (0,0).
            return this.ClientRectangle.Contains(this.PointToClient(Cursor.Position));
        }

        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This starts the stored string; the LinkData added with the link is not read here.
            System.Diagnostics.Process.Start(this.hyperlinkString);
        }

        public bool IsVisibleOrScheduledToShow()
        {
            // This counts as active from the moment a show is scheduled, before the delay has
            // passed.
            return this.isScheduledToShow || this.Visible;
        }

        //Private Methods
        private void MouseTimer_Tick(object sender, EventArgs e)
        {
            // Check if the mouse is over this control
            bool isMouseOver = this.ClientRectangle.Contains(this.PointToClient(Cursor.Position));

            // If the mouse state has changed, trigger the appropriate event
            if (this.IsMouseOver != isMouseOver)
            {
                // The state is updated before raising events, so handlers that read IsMouseOver
                // see the new value. On leave, the tooltip also hides, which re-arms scheduling.
                IsMouseOver = isMouseOver;
                if (IsMouseOver)
                {
                    MouseEnterTooltip?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    MouseLeaveTooltip?.Invoke(this, EventArgs.Empty);
                    this.HideNow();
                    this.Visible = false;
                }
            }
        }
        public void ShowNow()
        {
            // The button tooltip is hidden first so it is not shown alongside this one.
            Velvario.GalraLix.src.Controls.ButtonTooltips.ButtonTooltipHelper.HideTooltip();
            this.Visible = true;
            // Raises the control above its siblings so grid content does not cover it.
            this.BringToFront();
        }

        private bool IsMouseInsideTooltip()
        {
            // This uses the same screen-to-client test as IsCursorOverControl.
            Point mousePosition = this.PointToClient(Cursor.Position);
            if (this.ClientRectangle.Contains(mousePosition))
            {
                // Mouse is inside the tooltip
                return true;
            }

            return false;
        }

        public void HideIfMouseOutsideTooltip()
        {
            if (!IsMouseInsideTooltip())
            {
                // Mouse is outside the tooltip
                this.HideNow();
            }
        }

        public void HideNow()
        {
            // Re-arms scheduling, then stops the timer and clears the flag so a pending tick
            // cannot show the tooltip after it is hidden.
            this.canBeScheduledToShow = true;
            timerUntilVisible.Stop();
            isScheduledToShow = false;
            this.Hide();
        }

    }
}
