namespace Velvario.GalraLix.src.Controls
{
  partial class SubscriptionInfoControl
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.labelXSubscriptionInfo = new DevComponents.DotNetBar.LabelX();
      this.labelXSubscriptionType = new DevComponents.DotNetBar.LabelX();
      this.labelXSubscriptionTypeDaysLeft = new DevComponents.DotNetBar.LabelX();
      this.labelXSubscriptionTypeValue = new DevComponents.DotNetBar.LabelX();
      this.labelXSubscriptionStartDate = new DevComponents.DotNetBar.LabelX();
      this.labelXSubscriptionStartDateValue = new DevComponents.DotNetBar.LabelX();
      this.labelXSubscriptionEndDate = new DevComponents.DotNetBar.LabelX();
      this.labelXSubscriptionEndDateValue = new DevComponents.DotNetBar.LabelX();
      this.labelXQtPurchased = new DevComponents.DotNetBar.LabelX();
      this.labelXQtPurchasedValue = new DevComponents.DotNetBar.LabelX();
      this.labelXQtAssigned = new DevComponents.DotNetBar.LabelX();
      this.labelXQtAssignedValue = new DevComponents.DotNetBar.LabelX();
      this.labelXQtAvailable = new DevComponents.DotNetBar.LabelX();
      this.labelXQtAvailableValue = new DevComponents.DotNetBar.LabelX();
      this.buttonXBuyMoreSubscriptions = new DevComponents.DotNetBar.ButtonX();
      this.labelXBuyMoreSubscriptions = new DevComponents.DotNetBar.LabelX();
      this.buttonXRenewSubscription = new DevComponents.DotNetBar.ButtonX();
      this.labelXRenewSubscription = new DevComponents.DotNetBar.LabelX();
      this.buttonXUpgradeToBusiness = new DevComponents.DotNetBar.ButtonX();
      this.labelXUpgradeToBusiness = new DevComponents.DotNetBar.LabelX();
      this.loadingPictureBox = new System.Windows.Forms.PictureBox();
      this.subInfoPanel = new System.Windows.Forms.Panel();
      this.components = new System.ComponentModel.Container();
      // 
      // labelXSubscriptionInfo
      // 
      this.labelXSubscriptionInfo.BackColor = System.Drawing.Color.White;
      this.labelXSubscriptionInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXSubscriptionInfo.Font = new System.Drawing.Font("Segoe UI", 16F);
      this.labelXSubscriptionInfo.ForeColor = System.Drawing.Color.Gray;
      this.labelXSubscriptionInfo.Location = new System.Drawing.Point(0, 0);
      this.labelXSubscriptionInfo.Name = "labelXSubscriptionInfo";
      this.labelXSubscriptionInfo.SingleLineColor = System.Drawing.Color.White;
      this.labelXSubscriptionInfo.Size = new System.Drawing.Size(303, 54);
      this.labelXSubscriptionInfo.TabIndex = 0;
      this.labelXSubscriptionInfo.Text = "Subscription Information";
      this.labelXSubscriptionInfo.TextLineAlignment = System.Drawing.StringAlignment.Near;
      // 
      // labelXSubscriptionType
      // 
      this.labelXSubscriptionType.BackColor = System.Drawing.Color.White;
      this.labelXSubscriptionType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXSubscriptionType.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXSubscriptionType.ForeColor = System.Drawing.Color.Black;
      this.labelXSubscriptionType.Location = new System.Drawing.Point(0, 0);
      this.labelXSubscriptionType.Name = "labelXSubscriptionType";
      this.labelXSubscriptionType.SingleLineColor = System.Drawing.Color.White;
      this.labelXSubscriptionType.Size = new System.Drawing.Size(150, 20);
      this.labelXSubscriptionType.TabIndex = 1;
      this.labelXSubscriptionType.Text = "Subscription Type:";
      // 
      // labelXSubscriptionTypeValue
      // 
      this.labelXSubscriptionTypeValue.BackColor = System.Drawing.Color.White;
      this.labelXSubscriptionTypeValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXSubscriptionTypeValue.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXSubscriptionTypeValue.ForeColor = System.Drawing.Color.Black;
      this.labelXSubscriptionTypeValue.Location = new System.Drawing.Point(170, 0);
      this.labelXSubscriptionTypeValue.Name = "labelXSubscriptionTypeValue";
      this.labelXSubscriptionTypeValue.SingleLineColor = System.Drawing.Color.White;
      this.labelXSubscriptionTypeValue.Size = new System.Drawing.Size(100, 20);
      this.labelXSubscriptionTypeValue.TabIndex = 2;
      this.labelXSubscriptionTypeValue.Text = "Business";
      // 
      // labelXSubscriptionTypeDaysLeft
      // 
      this.labelXSubscriptionTypeDaysLeft.BackColor = System.Drawing.Color.White;
      this.labelXSubscriptionTypeDaysLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXSubscriptionTypeDaysLeft.Font = new System.Drawing.Font("Segoe UI", 8F);
      this.labelXSubscriptionTypeDaysLeft.ForeColor = System.Drawing.Color.Green;
      this.labelXSubscriptionTypeDaysLeft.Location = new System.Drawing.Point(300, 0);
      this.labelXSubscriptionTypeDaysLeft.Name = "labelXSubscriptionTypeDaysLeft";
      this.labelXSubscriptionTypeDaysLeft.SingleLineColor = System.Drawing.Color.White;
      this.labelXSubscriptionTypeDaysLeft.Size = new System.Drawing.Size(150, 20);
      this.labelXSubscriptionTypeDaysLeft.TextAlignment = System.Drawing.StringAlignment.Near;
      this.labelXSubscriptionTypeDaysLeft.TabIndex = 3;
      this.labelXSubscriptionTypeDaysLeft.Text = "610 days left";
      // 
      // labelXSubscriptionStartDate
      // 
      this.labelXSubscriptionStartDate.BackColor = System.Drawing.Color.White;
      this.labelXSubscriptionStartDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXSubscriptionStartDate.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXSubscriptionStartDate.ForeColor = System.Drawing.Color.Black;
      this.labelXSubscriptionStartDate.Location = new System.Drawing.Point(0, 25);
      this.labelXSubscriptionStartDate.Name = "labelXSubscriptionStartDate";
      this.labelXSubscriptionStartDate.SingleLineColor = System.Drawing.Color.White;
      this.labelXSubscriptionStartDate.Size = new System.Drawing.Size(150, 20);
      this.labelXSubscriptionStartDate.TabIndex = 4;
      this.labelXSubscriptionStartDate.Text = "Subscription Start Date:";
      // 
      // labelXSubscriptionStartDateValue
      // 
      this.labelXSubscriptionStartDateValue.BackColor = System.Drawing.Color.White;
      this.labelXSubscriptionStartDateValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXSubscriptionStartDateValue.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXSubscriptionStartDateValue.ForeColor = System.Drawing.Color.Black;
      this.labelXSubscriptionStartDateValue.Location = new System.Drawing.Point(170, 25);
      this.labelXSubscriptionStartDateValue.Name = "labelXSubscriptionStartDateValue";
      this.labelXSubscriptionStartDateValue.SingleLineColor = System.Drawing.Color.White;
      this.labelXSubscriptionStartDateValue.Size = new System.Drawing.Size(150, 20);
      this.labelXSubscriptionStartDateValue.TabIndex = 5;
      this.labelXSubscriptionStartDateValue.Text = "18 December 2018";
      // 
      // labelXSubscriptionEndDate
      // 
      this.labelXSubscriptionEndDate.BackColor = System.Drawing.Color.White;
      this.labelXSubscriptionEndDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXSubscriptionEndDate.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXSubscriptionEndDate.ForeColor = System.Drawing.Color.Black;
      this.labelXSubscriptionEndDate.Location = new System.Drawing.Point(0, 50);
      this.labelXSubscriptionEndDate.Name = "labelXSubscriptionEndDate";
      this.labelXSubscriptionEndDate.SingleLineColor = System.Drawing.Color.White;
      this.labelXSubscriptionEndDate.Size = new System.Drawing.Size(150, 20);
      this.labelXSubscriptionEndDate.TabIndex = 6;
      this.labelXSubscriptionEndDate.Text = "Subscription End Date:";
      // 
      // labelXSubscriptionEndDateValue
      // 
      this.labelXSubscriptionEndDateValue.BackColor = System.Drawing.Color.White;
      this.labelXSubscriptionEndDateValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXSubscriptionEndDateValue.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXSubscriptionEndDateValue.ForeColor = System.Drawing.Color.Black;
      this.labelXSubscriptionEndDateValue.Location = new System.Drawing.Point(170, 50);
      this.labelXSubscriptionEndDateValue.Name = "labelXSubscriptionEndDateValue";
      this.labelXSubscriptionEndDateValue.SingleLineColor = System.Drawing.Color.White;
      this.labelXSubscriptionEndDateValue.Size = new System.Drawing.Size(150, 20);
      this.labelXSubscriptionEndDateValue.TabIndex = 7;
      this.labelXSubscriptionEndDateValue.Text = "18 January 2022";
      // 
      // labelXQtPurchased
      // 
      this.labelXQtPurchased.BackColor = System.Drawing.Color.White;
      this.labelXQtPurchased.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXQtPurchased.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXQtPurchased.ForeColor = System.Drawing.Color.Black;
      this.labelXQtPurchased.Location = new System.Drawing.Point(0, 75);
      this.labelXQtPurchased.Name = "labelXQtPurchased";
      this.labelXQtPurchased.SingleLineColor = System.Drawing.Color.White;
      this.labelXQtPurchased.Size = new System.Drawing.Size(150, 20);
      this.labelXQtPurchased.TabIndex = 8;
      this.labelXQtPurchased.Text = "Quantity Purchased:";
      // 
      // labelXQtPurchasedValue
      // 
      this.labelXQtPurchasedValue.BackColor = System.Drawing.Color.White;
      this.labelXQtPurchasedValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXQtPurchasedValue.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXQtPurchasedValue.ForeColor = System.Drawing.Color.Black;
      this.labelXQtPurchasedValue.Location = new System.Drawing.Point(170, 75);
      this.labelXQtPurchasedValue.Name = "labelXQtPurchasedValue";
      this.labelXQtPurchasedValue.SingleLineColor = System.Drawing.Color.White;
      this.labelXQtPurchasedValue.Size = new System.Drawing.Size(150, 20);
      this.labelXQtPurchasedValue.TabIndex = 9;
      this.labelXQtPurchasedValue.Text = "15";
      // 
      // labelXQtAssigned
      // 
      this.labelXQtAssigned.BackColor = System.Drawing.Color.White;
      this.labelXQtAssigned.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXQtAssigned.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXQtAssigned.ForeColor = System.Drawing.Color.Black;
      this.labelXQtAssigned.Location = new System.Drawing.Point(0, 100);
      this.labelXQtAssigned.Name = "labelXQtAssigned";
      this.labelXQtAssigned.SingleLineColor = System.Drawing.Color.White;
      this.labelXQtAssigned.Size = new System.Drawing.Size(150, 20);
      this.labelXQtAssigned.TabIndex = 10;
      this.labelXQtAssigned.Text = "Quantitiy Assigned:";
      // 
      // labelXQtAssignedValue
      // 
      this.labelXQtAssignedValue.BackColor = System.Drawing.Color.White;
      this.labelXQtAssignedValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXQtAssignedValue.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXQtAssignedValue.ForeColor = System.Drawing.Color.Black;
      this.labelXQtAssignedValue.Location = new System.Drawing.Point(170, 100);
      this.labelXQtAssignedValue.Name = "labelXQtAssignedValue";
      this.labelXQtAssignedValue.SingleLineColor = System.Drawing.Color.White;
      this.labelXQtAssignedValue.Size = new System.Drawing.Size(150, 20);
      this.labelXQtAssignedValue.TabIndex = 11;
      this.labelXQtAssignedValue.Text = "13";
      // 
      // labelXQtAvailable
      // 
      this.labelXQtAvailable.BackColor = System.Drawing.Color.White;
      this.labelXQtAvailable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXQtAvailable.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXQtAvailable.ForeColor = System.Drawing.Color.Black;
      this.labelXQtAvailable.Location = new System.Drawing.Point(0, 125);
      this.labelXQtAvailable.Name = "labelXQtAvailable";
      this.labelXQtAvailable.SingleLineColor = System.Drawing.Color.White;
      this.labelXQtAvailable.Size = new System.Drawing.Size(150, 20);
      this.labelXQtAvailable.TabIndex = 12;
      this.labelXQtAvailable.Text = "Quantity Available:";
      // 
      // labelXQtAvailableValue
      // 
      this.labelXQtAvailableValue.BackColor = System.Drawing.Color.White;
      this.labelXQtAvailableValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXQtAvailableValue.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.labelXQtAvailableValue.ForeColor = System.Drawing.Color.Black;
      this.labelXQtAvailableValue.Location = new System.Drawing.Point(170, 125);
      this.labelXQtAvailableValue.Name = "labelXQtAvailableValue";
      this.labelXQtAvailableValue.SingleLineColor = System.Drawing.Color.White;
      this.labelXQtAvailableValue.Size = new System.Drawing.Size(150, 20);
      this.labelXQtAvailableValue.TabIndex = 13;
      this.labelXQtAvailableValue.Text = "2";
      // 
      // buttonXBuyMoreSubscriptions
      // 
      this.buttonXBuyMoreSubscriptions.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonXBuyMoreSubscriptions.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
      this.buttonXBuyMoreSubscriptions.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.buttonXBuyMoreSubscriptions.Image = global::Velvario.GalraLix.Properties.Resources.buyMoreIcon;
      this.buttonXBuyMoreSubscriptions.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.buttonXBuyMoreSubscriptions.Location = new System.Drawing.Point(0, 225);
      this.buttonXBuyMoreSubscriptions.Name = "buttonXBuyMoreSubscriptions";
      this.buttonXBuyMoreSubscriptions.Size = new System.Drawing.Size(100, 80);
      this.buttonXBuyMoreSubscriptions.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
      this.buttonXBuyMoreSubscriptions.TabIndex = 14;
      this.buttonXBuyMoreSubscriptions.Text = "Buy More Subscriptions";
      this.buttonXBuyMoreSubscriptions.Click += new System.EventHandler(this.buttonXBuyMoreSubscriptions_Click);
      // 
      // labelXBuyMoreSubscriptions
      // 
      this.labelXBuyMoreSubscriptions.BackColor = System.Drawing.Color.White;
      this.labelXBuyMoreSubscriptions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXBuyMoreSubscriptions.Location = new System.Drawing.Point(160, 225);
      this.labelXBuyMoreSubscriptions.Name = "labelXBuyMoreSubscriptions";
      this.labelXBuyMoreSubscriptions.Size = new System.Drawing.Size(300, 90);
      this.labelXBuyMoreSubscriptions.TabIndex = 15;
      this.labelXBuyMoreSubscriptions.Text = "Buy More Subscriptions<br/>\r\n<font size=\"-3\">Lorem ipsum</font>";
      this.labelXBuyMoreSubscriptions.TextLineAlignment = System.Drawing.StringAlignment.Near;
      // 
      // buttonXRenewSubscription
      // 
      this.buttonXRenewSubscription.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonXRenewSubscription.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
      this.buttonXRenewSubscription.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.buttonXRenewSubscription.Image = global::Velvario.GalraLix.Properties.Resources.renewSubscriptionIcon;
      this.buttonXRenewSubscription.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.buttonXRenewSubscription.Location = new System.Drawing.Point(0, 325);
      this.buttonXRenewSubscription.Name = "buttonXRenewSubscription";
      this.buttonXRenewSubscription.Size = new System.Drawing.Size(100, 80);
      this.buttonXRenewSubscription.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
      this.buttonXRenewSubscription.TabIndex = 16;
      this.buttonXRenewSubscription.Text = "Renew Subscription";
      this.buttonXRenewSubscription.Click += new System.EventHandler(this.buttonXRenewSubscriptions_Click);
      // 
      // labelXRenewSubscription
      // 
      this.labelXRenewSubscription.BackColor = System.Drawing.Color.White;
      this.labelXRenewSubscription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXRenewSubscription.Location = new System.Drawing.Point(160, 325);
      this.labelXRenewSubscription.Name = "labelXRenewSubscription";
      this.labelXRenewSubscription.Size = new System.Drawing.Size(300, 90);
      this.labelXRenewSubscription.TabIndex = 17;
      this.labelXRenewSubscription.Text = "Renew Subscription<br/>\r\n<font size=\"-3\">Lorem ipsum</font>";
      this.labelXRenewSubscription.TextLineAlignment = System.Drawing.StringAlignment.Near;
      // 
      // buttonXUpgradeToBusiness
      // 
      this.buttonXUpgradeToBusiness.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonXUpgradeToBusiness.ColorTable = (DevComponents.DotNetBar.eButtonColor)3;
      this.buttonXUpgradeToBusiness.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.buttonXUpgradeToBusiness.Image = global::Velvario.GalraLix.Properties.Resources.upgradeIcon;
      this.buttonXUpgradeToBusiness.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.buttonXUpgradeToBusiness.Location = new System.Drawing.Point(0, 425);
      this.buttonXUpgradeToBusiness.Name = "buttonXUpgradeToBusiness";
      this.buttonXUpgradeToBusiness.Size = new System.Drawing.Size(100, 80);
      this.buttonXUpgradeToBusiness.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
      this.buttonXUpgradeToBusiness.TabIndex = 18;
      this.buttonXUpgradeToBusiness.Text = "Upgrade to Business";
      this.buttonXUpgradeToBusiness.Click += new System.EventHandler(this.buttonXUpgradeToBusiness_Click);
      // 
      // labelXUpgradeToBusiness
      // 
      this.labelXUpgradeToBusiness.BackColor = System.Drawing.Color.White;
      this.labelXUpgradeToBusiness.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelXUpgradeToBusiness.Location = new System.Drawing.Point(160, 425);
      this.labelXUpgradeToBusiness.Name = "labelXUpgradeToBusiness";
      this.labelXUpgradeToBusiness.Size = new System.Drawing.Size(300, 90);
      this.labelXUpgradeToBusiness.TabIndex = 19;
      this.labelXUpgradeToBusiness.Text = "Upgrade to Business<br/>\r\n<font size=\"-3\">Lorem ipsum</font>";
      this.labelXUpgradeToBusiness.TextLineAlignment = System.Drawing.StringAlignment.Near;
      // 
      // subInfoPanel
      // 
      this.subInfoPanel.Controls.Add(this.labelXSubscriptionType);
      this.subInfoPanel.Controls.Add(this.labelXSubscriptionTypeValue);
      this.subInfoPanel.Controls.Add(this.labelXSubscriptionTypeDaysLeft);
      this.subInfoPanel.Controls.Add(this.labelXSubscriptionStartDate);
      this.subInfoPanel.Controls.Add(this.labelXSubscriptionStartDateValue);
      this.subInfoPanel.Controls.Add(this.labelXSubscriptionEndDate);
      this.subInfoPanel.Controls.Add(this.labelXSubscriptionEndDateValue);
      this.subInfoPanel.Controls.Add(this.labelXQtPurchased);
      this.subInfoPanel.Controls.Add(this.labelXQtPurchasedValue);
      this.subInfoPanel.Controls.Add(this.labelXQtAssigned);
      this.subInfoPanel.Controls.Add(this.labelXQtAssignedValue);
      this.subInfoPanel.Controls.Add(this.labelXQtAvailable);
      this.subInfoPanel.Controls.Add(this.labelXQtAvailableValue);
      this.subInfoPanel.Location = new System.Drawing.Point(0, 60);
      this.subInfoPanel.Name = "subInfoPanel";
      this.subInfoPanel.Size = new System.Drawing.Size(457, 152);
      this.subInfoPanel.TabIndex = 20;
      // 
      // loadingPictureBox
      // 
      this.loadingPictureBox.Image = global::Velvario.GalraLix.Properties.Resources.loading;
      this.loadingPictureBox.Location = new System.Drawing.Point(193, 80);
      this.loadingPictureBox.Name = "loadingPictureBox";
      this.loadingPictureBox.Size = new System.Drawing.Size(100, 100);
      this.loadingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.loadingPictureBox.TabIndex = 0;
      this.loadingPictureBox.TabStop = false;
      // 
      // SubscriptionInfoControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoSize = true;
      this.Controls.Add(this.subInfoPanel);
      this.Controls.Add(this.loadingPictureBox);
      this.Controls.Add(this.labelXSubscriptionInfo);
      this.Controls.Add(this.buttonXBuyMoreSubscriptions);
      this.Controls.Add(this.labelXBuyMoreSubscriptions);
      this.Controls.Add(this.buttonXRenewSubscription);
      this.Controls.Add(this.labelXRenewSubscription);
      this.Controls.Add(this.buttonXUpgradeToBusiness);
      this.Controls.Add(this.labelXUpgradeToBusiness);
      this.Font = new System.Drawing.Font("Segoe UI", 12F);
      this.Name = "SubscriptionInfoControl";
      this.Size = new System.Drawing.Size(460, 750);
      this.subInfoPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();
      this.ResumeLayout();
    }

    private DevComponents.DotNetBar.LabelX labelXSubscriptionInfo;
    private DevComponents.DotNetBar.LabelX labelXSubscriptionType;
    private DevComponents.DotNetBar.LabelX labelXSubscriptionTypeDaysLeft;
    private DevComponents.DotNetBar.LabelX labelXSubscriptionTypeValue;
    private DevComponents.DotNetBar.LabelX labelXSubscriptionStartDate;
    private DevComponents.DotNetBar.LabelX labelXSubscriptionStartDateValue;
    private DevComponents.DotNetBar.LabelX labelXSubscriptionEndDate;
    private DevComponents.DotNetBar.LabelX labelXSubscriptionEndDateValue;
    private DevComponents.DotNetBar.LabelX labelXQtPurchased;
    private DevComponents.DotNetBar.LabelX labelXQtPurchasedValue;
    private DevComponents.DotNetBar.LabelX labelXQtAssigned;
    private DevComponents.DotNetBar.LabelX labelXQtAssignedValue;
    private DevComponents.DotNetBar.LabelX labelXQtAvailable;
    private DevComponents.DotNetBar.LabelX labelXQtAvailableValue;
    private DevComponents.DotNetBar.ButtonX buttonXBuyMoreSubscriptions;
    private DevComponents.DotNetBar.LabelX labelXBuyMoreSubscriptions;
    private DevComponents.DotNetBar.ButtonX buttonXRenewSubscription;
    private DevComponents.DotNetBar.LabelX labelXRenewSubscription;
    private DevComponents.DotNetBar.ButtonX buttonXUpgradeToBusiness;
    private DevComponents.DotNetBar.LabelX labelXUpgradeToBusiness;
    private System.Windows.Forms.Panel subInfoPanel;
    private System.Windows.Forms.PictureBox loadingPictureBox;
  }
}
