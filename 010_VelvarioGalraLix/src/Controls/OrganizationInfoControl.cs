/*
 * Shows the organization's subscription in four caption and value rows with a Buy More button
 * below them. Every text starts empty, and only UpdateInfo fills them: it translates the captions
 * and reads the current figures, so the host calls it again whenever the language or the account
 * changes. The button does no work of its own and only invokes the callback that the host stored
 * in ShowPurchaseTab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// Organization panel in the backstage: the plan and the seats bought, assigned and still
    /// available. Buy More asks the host, through ShowPurchaseTab, to open its purchase tab.
    /// </summary>
    public class OrganizationInfoControl : UserControl
    {
        /// <summary>
        /// The host assigns this public field; while it is null, the null-conditional call in
        /// ButtonBuyMore_Click makes Buy More do nothing.
        /// </summary>
        public Action ShowPurchaseTab;

        private Label labelPlan;
        private Label labelPlanValue;
        private Label labelQtyPurchased;
        private Label labelQtyPurchasedValue;
        private Label labelQtyAssigned;
        private Label labelQtyAssignedValue;
        private Label labelQtyAvailable;
        private Label labelQtyAvailableValue;
        private Button buttonBuyMore;

        public OrganizationInfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the subscription as the account engine holds it now and shows it.
        /// </summary>
        public void UpdateInfo()
        {
            labelPlan.Text = Global.lang.ValueForKey("kFileAccount_Plan");
            labelQtyPurchased.Text = Global.lang.ValueForKey("kFileAccount_QtyPurchased");
            labelQtyAssigned.Text = Global.lang.ValueForKey("kFileAccount_QtyAssigned");
            labelQtyAvailable.Text = Global.lang.ValueForKey("kFileAccount_QtyAvailable");
            buttonBuyMore.Text = Global.lang.ValueForKey("kFileAccount_BuyMore");

            // The suffix keeps its spaces, so a plan text "Basic" in trial is shown as "Basic
            // Trial ".
            labelPlanValue.Text = Global.GetPlan() + (Global.UPSEngine.IsInTrial() ? " Trial " : string.Empty);
            labelQtyPurchasedValue.Text = Global.UPSEngine.GetQtyPurchased().ToString();
            labelQtyAssignedValue.Text = Global.UPSEngine.GetQtyAssigned().ToString();
            labelQtyAvailableValue.Text = Global.UPSEngine.GetQtyAvailableString();
        }

        private void ButtonBuyMore_Click(object sender, EventArgs e)
        {
            ShowPurchaseTab?.Invoke();
        }

        /// <summary>
        /// Creates an auto-sized label at the given point and adds it to this control. Bold is used
        /// for captions at x 20 and regular for values at x 220, with rows 30 pixels apart starting
        /// at y 20.
        /// </summary>
        private Label AddLabel(int x, int y, bool bold)
        {
            Label label = new Label
            {
                AutoSize = true,
                Location = new Point(x, y),
                Font = new Font("Microsoft Sans Serif", 9.75F, bold ? FontStyle.Bold : FontStyle.Regular)
            };
            this.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Only positions are set here, and no texts, so every label stays blank until UpdateInfo
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            labelPlan = AddLabel(20, 20, true);
            labelPlanValue = AddLabel(220, 20, false);
            labelQtyPurchased = AddLabel(20, 50, true);
            labelQtyPurchasedValue = AddLabel(220, 50, false);
            labelQtyAssigned = AddLabel(20, 80, true);
            labelQtyAssignedValue = AddLabel(220, 80, false);
            labelQtyAvailable = AddLabel(20, 110, true);
            labelQtyAvailableValue = AddLabel(220, 110, false);

            buttonBuyMore = new Button
            {
                FlatStyle = FlatStyle.Flat,
                Location = new Point(20, 150),
                Size = new Size(140, 30)
            };
            buttonBuyMore.Click += new EventHandler(this.ButtonBuyMore_Click);
            this.Controls.Add(buttonBuyMore);

            this.BackColor = Color.White;
            this.Name = "OrganizationInfoControl";
            this.Size = new Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
