/*
 * Shows a modal dialog that reports product, license and machine details, with buttons to enter a
 * product key or to register. The constructor builds the controls, clamps the height to the
 * primary screen, localizes captions, then calls SetInfo. SetInfo calls GetInfo to fill the
 * m-prefixed fields from Global, Global.UPSEngine and the environment, and appends each value to
 * its label's bold caption. GetOSVersion and GetFrameworkVersion query WMI and the registry, with
 * fallbacks. The Register button only closes the form and sets ShowRegisterDialogAfterClose, while
 * Enter Product Key opens a nested Register dialog.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;
using System.Management;
using Velvario.GalraLix.Controls.WebView;
using ValdeTra.src.support.Tracking;
using Velvario.GlobalTemplate.Standard;

namespace Velvario.GalraLix.Forms
{
    public class About : Form
    {
        /// <summary>
        /// showRegisterButton defaults to false, so the Register button stays hidden unless the
        /// caller asks for it.
        /// </summary>
        public About(bool showRegisterButton = false)
        {
            // Reports the type name, About, each time this instance raises Load.
            this.Load += (s, e) => { Tracking.Track_DialogOpened(this.GetType().Name); };
            InitializeComponent();

            // Limit to screen height
            if (Screen.PrimaryScreen.WorkingArea.Height < this.Height)
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;

            SetLanguage(false);
            this.SetInfo();
            buttonRegister.Visible = showRegisterButton;
            // Key entry is offered only when neither Global.InStore nor Global.Enterprise is true.
            enterKey.Visible = !Global.InStore && !Global.Enterprise;
        }
        /// <summary>
        /// Set only by buttonRegister_Click; it stays false when the form is closed any other way.
        /// </summary>
        public bool ShowRegisterDialogAfterClose { get; set; }
        #region |--Variables--|
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.PictureBox imgAboutNew;
        private TalvaDor.HLabel lblCopyright;
        private TalvaDor.HLabel lblWarning;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private TalvaDor.HButton cmdOk;
        private TalvaDor.HButton enterKey;
        private TalvaDor.HButton buttonRegister;
        private DevComponents.DotNetBar.LabelX lblXProduct;
        private DevComponents.DotNetBar.LabelX lblXType;
        private DevComponents.DotNetBar.LabelX lblXName;
        private DevComponents.DotNetBar.LabelX lblXToken;
        private DevComponents.DotNetBar.LabelX lblXKey;
        private DevComponents.DotNetBar.LabelX lblXOS;
        private DevComponents.DotNetBar.LabelX lblXMachine;
        private DevComponents.DotNetBar.LabelX lblXNET;
        private DevComponents.DotNetBar.LabelX lblXEmail;
        private DevComponents.DotNetBar.LabelX lblXDates;
        private DevComponents.DotNetBar.LabelX lblXMode;
        private DevComponents.DotNetBar.LabelX lblXVersion;
        private DevComponents.DotNetBar.LabelX lblXUser;

        #region|--About Variables (Get Info)--|

        /// <summary>
        /// Raw values gathered by GetInfo and read by SetInfo; they are null until GetInfo runs.
        /// </summary>
        private string mProduct, mType, mName, mToken, mKey, mOS, mMachine, mNET, mEmail, mDates, mMode, mVersion, mUser;
        #endregion|--End About Variables (Get Info)--|

        private System.Windows.Forms.Panel contentPanel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion|--End Variables--|

        #region|--Designer Code--|
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            imgAboutNew = new System.Windows.Forms.PictureBox();
            contentPanel = new System.Windows.Forms.Panel();
            lblCopyright = new TalvaDor.HLabel();
            lblWarning = new TalvaDor.HLabel();
            cmdOk = new TalvaDor.HButton();
            enterKey = new TalvaDor.HButton();
            linkLabel1 = new System.Windows.Forms.LinkLabel();
            lblXProduct = new DevComponents.DotNetBar.LabelX();
            lblXType = new DevComponents.DotNetBar.LabelX();
            lblXName = new DevComponents.DotNetBar.LabelX();
            lblXToken = new DevComponents.DotNetBar.LabelX();
            lblXKey = new DevComponents.DotNetBar.LabelX();
            lblXOS = new DevComponents.DotNetBar.LabelX();
            lblXMachine = new DevComponents.DotNetBar.LabelX();
            lblXNET = new DevComponents.DotNetBar.LabelX();
            lblXEmail = new DevComponents.DotNetBar.LabelX();
            lblXDates = new DevComponents.DotNetBar.LabelX();
            lblXMode = new DevComponents.DotNetBar.LabelX();
            lblXVersion = new DevComponents.DotNetBar.LabelX();
            lblXUser = new DevComponents.DotNetBar.LabelX();
            buttonRegister = new TalvaDor.HButton();
            ((System.ComponentModel.ISupportInitialize)imgAboutNew).BeginInit();
            contentPanel.SuspendLayout();
            SuspendLayout();
            // 
            // imgAboutNew
            // 
            imgAboutNew.Image = Properties.Resources.Project365;
            imgAboutNew.Location = new System.Drawing.Point(76, 4);
            imgAboutNew.Name = "imgAboutNew";
            imgAboutNew.Size = new System.Drawing.Size(438, 248);
            imgAboutNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            imgAboutNew.TabIndex = 0;
            imgAboutNew.TabStop = false;
            // 
            // lblCopyright
            // 
            lblCopyright.ForeColor = System.Drawing.Color.Black;
            lblCopyright.Location = new System.Drawing.Point(15, 254);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new System.Drawing.Size(557, 28);
            lblCopyright.TabIndex = 2;
            lblCopyright.Text = "Copyright © 2002 - 2017 Velvario. All rights reserved.";
            lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblCopyright.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            // 
            // lblWarning
            // 
            lblWarning.ForeColor = System.Drawing.Color.Black;
            lblWarning.Location = new System.Drawing.Point(12, 290);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new System.Drawing.Size(560, 52);
            lblWarning.TabIndex = 3;
            lblWarning.Text = resources.GetString("lblWarning.Text");
            lblWarning.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            // 
            // cmdOk
            // 
            cmdOk.BackColor = System.Drawing.Color.White;
            cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            cmdOk.ForeColor = System.Drawing.Color.Black;
            cmdOk.Location = new System.Drawing.Point(468, 600);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(104, 24);
            cmdOk.TabIndex = 26;
            cmdOk.Text = "&OK";
            cmdOk.UseVisualStyleBackColor = false;
            // 
            // enterKey
            // 
            enterKey.BackColor = System.Drawing.Color.White;
            enterKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            enterKey.ForeColor = System.Drawing.Color.Black;
            enterKey.Location = new System.Drawing.Point(12, 600);
            enterKey.Name = "enterKey";
            enterKey.Size = new System.Drawing.Size(110, 24);
            enterKey.TabIndex = 26;
            enterKey.Text = "Enter Product Key";
            enterKey.UseVisualStyleBackColor = false;
            enterKey.Click += buttonEnterKey_Click;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            linkLabel1.Location = new System.Drawing.Point(227, 275);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(110, 13);
            linkLabel1.TabIndex = 7;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "www.taskboard-one.example";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // lblXProduct
            // 
            // 
            // 
            // 
            lblXProduct.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXProduct.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXProduct.Location = new System.Drawing.Point(12, 348);
            lblXProduct.Name = "lblXProduct";
            lblXProduct.Size = new System.Drawing.Size(560, 18);
            lblXProduct.TabIndex = 8;
            lblXProduct.Text = "<b>Product Name: </b>";
            // 
            // lblXType
            // 
            // 
            // 
            // 
            lblXType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXType.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXType.Location = new System.Drawing.Point(12, 392);
            lblXType.Name = "lblXType";
            lblXType.Size = new System.Drawing.Size(560, 18);
            lblXType.TabIndex = 9;
            lblXType.Text = "<b>License Type: </b>";
            // 
            // lblXName
            // 
            // 
            // 
            // 
            lblXName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXName.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXName.Location = new System.Drawing.Point(12, 428);
            lblXName.Name = "lblXName";
            lblXName.Size = new System.Drawing.Size(560, 18);
            lblXName.TabIndex = 10;
            lblXName.Text = "<b>License Name: </b>";
            // 
            // lblXToken
            // 
            // 
            // 
            // 
            lblXToken.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXToken.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXToken.Location = new System.Drawing.Point(12, 482);
            lblXToken.Name = "lblXToken";
            lblXToken.Size = new System.Drawing.Size(560, 18);
            lblXToken.TabIndex = 11;
            lblXToken.Text = "<b>License Token: </b>";
            // 
            // lblXKey
            // 
            // 
            // 
            // 
            lblXKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXKey.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXKey.Location = new System.Drawing.Point(12, 500);
            lblXKey.Name = "lblXKey";
            lblXKey.Size = new System.Drawing.Size(560, 18);
            lblXKey.TabIndex = 14;
            lblXKey.Text = "<b>License Key: </b>";
            // 
            // lblXOS
            // 
            // 
            // 
            // 
            lblXOS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXOS.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXOS.Location = new System.Drawing.Point(12, 525);
            lblXOS.Name = "lblXOS";
            lblXOS.Size = new System.Drawing.Size(560, 18);
            lblXOS.TabIndex = 16;
            lblXOS.Text = "<b>Operating System: </b>";
            // 
            // lblXMachine
            // 
            // 
            // 
            // 
            lblXMachine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXMachine.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXMachine.Location = new System.Drawing.Point(12, 561);
            lblXMachine.Name = "lblXMachine";
            lblXMachine.Size = new System.Drawing.Size(560, 18);
            lblXMachine.TabIndex = 17;
            lblXMachine.Text = "<b>Machine Name: </b>";
            // 
            // lblXNET
            // 
            // 
            // 
            // 
            lblXNET.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXNET.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXNET.Location = new System.Drawing.Point(12, 543);
            lblXNET.Name = "lblXNET";
            lblXNET.Size = new System.Drawing.Size(560, 18);
            lblXNET.TabIndex = 18;
            lblXNET.Text = "<b>Framework Version: </b>";
            // 
            // lblXEmail
            // 
            // 
            // 
            // 
            lblXEmail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXEmail.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXEmail.Location = new System.Drawing.Point(12, 464);
            lblXEmail.Name = "lblXEmail";
            lblXEmail.Size = new System.Drawing.Size(560, 18);
            lblXEmail.TabIndex = 21;
            lblXEmail.Text = "<b>License Email: </b>";
            // 
            // lblXDates
            // 
            // 
            // 
            // 
            lblXDates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXDates.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXDates.Location = new System.Drawing.Point(12, 446);
            lblXDates.Name = "lblXDates";
            lblXDates.Size = new System.Drawing.Size(560, 18);
            lblXDates.TabIndex = 22;
            lblXDates.Text = "<b>License Dates: </b>";
            // 
            // lblXMode
            // 
            // 
            // 
            // 
            lblXMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXMode.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXMode.Location = new System.Drawing.Point(12, 410);
            lblXMode.Name = "lblXMode";
            lblXMode.Size = new System.Drawing.Size(560, 18);
            lblXMode.TabIndex = 23;
            lblXMode.Text = "<b>License Mode: </b>";
            // 
            // lblXVersion
            // 
            // 
            // 
            // 
            lblXVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXVersion.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXVersion.Location = new System.Drawing.Point(12, 366);
            lblXVersion.Name = "lblXVersion";
            lblXVersion.Size = new System.Drawing.Size(560, 18);
            lblXVersion.TabIndex = 24;
            lblXVersion.Text = "<b>Product Version: </b>";
            // 
            // lblXUser
            // 
            // 
            // 
            // 
            lblXUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblXUser.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblXUser.Location = new System.Drawing.Point(12, 579);
            lblXUser.Name = "lblXUser";
            lblXUser.Size = new System.Drawing.Size(560, 18);
            lblXUser.TabIndex = 20;
            lblXUser.Text = "<b>User Name: </b>";
            // 
            // buttonRegister
            // 
            buttonRegister.BackColor = System.Drawing.Color.White;
            buttonRegister.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            buttonRegister.ForeColor = System.Drawing.Color.Black;
            buttonRegister.Location = new System.Drawing.Point(358, 594);
            buttonRegister.Name = "buttonRegister";
            buttonRegister.Size = new System.Drawing.Size(104, 24);
            buttonRegister.TabIndex = 25;
            buttonRegister.Text = "&Register";
            buttonRegister.UseVisualStyleBackColor = false;
            buttonRegister.Click += buttonRegister_Click;
            // 
            // contentPanel
            // 
            contentPanel.AutoScroll = true;
            contentPanel.Controls.Add(buttonRegister);
            contentPanel.Controls.Add(cmdOk);
            contentPanel.Controls.Add(enterKey);
            contentPanel.Controls.Add(lblXVersion);
            contentPanel.Controls.Add(lblXMode);
            contentPanel.Controls.Add(lblXDates);
            contentPanel.Controls.Add(lblXEmail);
            contentPanel.Controls.Add(lblXUser);
            contentPanel.Controls.Add(lblXNET);
            contentPanel.Controls.Add(lblXOS);
            contentPanel.Controls.Add(lblXMachine);
            contentPanel.Controls.Add(lblXKey);
            contentPanel.Controls.Add(lblXToken);
            contentPanel.Controls.Add(lblXName);
            contentPanel.Controls.Add(lblXType);
            contentPanel.Controls.Add(linkLabel1);
            contentPanel.Controls.Add(lblXProduct);
            contentPanel.Controls.Add(lblWarning);
            contentPanel.Controls.Add(lblCopyright);
            contentPanel.Controls.Add(imgAboutNew);
            contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            contentPanel.Location = new System.Drawing.Point(0, 0);
            contentPanel.Name = "contentPanel";
            contentPanel.Size = new System.Drawing.Size(590, 630);
            contentPanel.TabIndex = 27;
            // 
            // About
            // 
            AcceptButton = cmdOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            CancelButton = cmdOk;
            ClientSize = new System.Drawing.Size(590, 630);
            Controls.Add(contentPanel);
            Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "About";
            ((System.ComponentModel.ISupportInitialize)imgAboutNew).EndInit();
            contentPanel.ResumeLayout(false);
            contentPanel.PerformLayout();
            ResumeLayout(false);
        }
        /// <summary>
        /// Hands the link text to the shell with UseShellExecute, so the system's default handler
        /// for that text opens it.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo
            {
                FileName = linkLabel1.Text,
                Verb = "Open",
                UseShellExecute = true
            };
            Process.Start(psi);
        }
        #endregion|--End Designer Code--|

        #region|--Get Info--|
        /// <summary>
        /// This method is used to get the information about the application internaly
        /// </summary>
        public void GetInfo()
        {
            if (Global.InStore)
            {
                string licenseName = string.Empty;
                // The STR source asks SubscriptionEngine for the business or standard name; UPS
                // asks UPSEngine, but only while logged in; any other source leaves the name
                // empty.
                if (Global.License.Source == ValdeTra.Support.License.LicenseModel.SourceEnum.STR)
                    licenseName = Global.SubscriptionEngine.ActiveIsBusiness() ? src.Subscription.SubscriptionEngine.BusinessProductName : src.Subscription.SubscriptionEngine.StandardProductName;
                else
                    if ((Global.License.Source == ValdeTra.Support.License.LicenseModel.SourceEnum.UPS) && Global.UPSEngine.IsLoggedIn())
                    licenseName = Global.UPSEngine.IsActiveBusinessPlan() ? src.Subscription.SubscriptionEngine.BusinessProductName : src.Subscription.SubscriptionEngine.StandardProductName;

                var subText = string.Empty;
                // A paid trial yields "Trial " + name + the localized subscription and
                // active-until words + the expiry time; a free subscription yields only "Free "
                // plus the localized subscription word.
                if (Global.SubscriptionEngine.SubscriptionType != src.Subscription.SubscriptionType.Free)
                    subText = (Global.SubscriptionEngine.SubscriptionMode == src.Subscription.SubscriptionMode.Trial ? "Trial " : "") + licenseName +
                        " " + Global.lang.FENVEVEXDictionary["kSubscription_MAC_Subscription"] + " : " + Global.lang.FENVEVEXDictionary["kSubscription_MAC_activeUntil"] + " " +
                        Global.SubscriptionEngine.ExpireDateTime.ToString();
                else
                    subText = "Free " + Global.lang.FENVEVEXDictionary["kSubscription_MAC_Subscription"];
            }

            // Store installs get an extra suffix on the product line.
            this.mProduct = Global.ProductName + " for PC/Server";
            if (Global.InStore)
                this.mProduct += " from Windows Store";
            this.mVersion = Global.ProductVersion;
            this.mType = Global.ProductType;
            this.mMode = Global.ProductMode;
            this.mName = Global.LicenseName;
            this.mEmail = Global.UPSEngine.Email;
            this.mToken = Global.UPSEngine.Token;
            this.mKey = Global.LicenseKey;
            this.mDates = Global.LicenseDates;
            this.mOS = GetOSVersion();
            this.mMachine = Environment.MachineName;
            this.mNET = GetFrameworkVersion();
            this.mUser = Environment.UserName;
        }
        #endregion

        #region|--Set Info--|
        /// <summary>
        /// This method will initialize the informaton inside the About DialogBox
        /// </summary>
        public void SetInfo()
        {
            // SetInfo must run only once: each label already holds its bold caption from
            // InitializeComponent and values are appended with +=, so a second call would repeat
            // them.
            this.GetInfo();

            lblXProduct.Text += this.mProduct;
            lblXType.Text += this.mType;
            lblXName.Text += this.mName;
            lblXToken.Text += this.mToken;
            lblXKey.Text += this.mKey;
            lblXOS.Text += this.mOS;
            lblXMachine.Text += this.mMachine;
            // The framework line joins the registry-derived .NET text with the WebView runtime
            // name in parentheses.
            lblXNET.Text += this.mNET + " (" + WebView.GetWebViewRuntimeName() + ")";
            lblXEmail.Text += this.mEmail;
            lblXDates.Text += this.mDates;
            lblXMode.Text += this.mMode;
            lblXVersion.Text += this.mVersion;
            lblXUser.Text += this.mUser;

            // The viewer gets its own link, but a store install always shows the default link,
            // even for the viewer.
            linkLabel1.Text = Global.IsProjectViewer ? "www.gantt-reader.example" : "www.taskboard-one.example";
            if (Global.InStore)
                linkLabel1.Text = "www.taskboard-one.example";
            // The end year comes from DateTime.Now, so the line follows the current clock.
            lblCopyright.Text = Global.IsProjectViewer ? "Copyright © 2002 - " + DateTime.Now.Year.ToString() + " Bluefield Software, Inc. All rights reserved." : "Copyright © 2002 - " + DateTime.Now.Year.ToString() + " Velvario. All rights reserved.";
            // IsProjectPlan takes precedence, then IsProjectViewer; otherwise the image set in
            // InitializeComponent is kept.
            imgAboutNew.Image = !Global.IsProjectPlan ? (Global.IsProjectViewer ? Properties.Resources.ProjectViewer : imgAboutNew.Image) : Properties.Resources.ProjectPlan;
        }

        /// <summary>
        /// This method is used to apply language to the object of this form
        /// </summary>
        /// <param name="ByPass">If it is true it will by pass the global language.</param>
        public void SetLanguage(bool ByPass)
        {

            // The condition reduces to ByPass or a language other than "En"; with English and no
            // bypass, the captions from InitializeComponent remain.
            if (ByPass || (!ByPass && Global.Language != "En"))
            {
                Text = Global.lang.FENVEVEXDictionary["kFRMAbout"].ToString();
                lblCopyright.Text = Global.lang.FENVEVEXDictionary["kFRMAbout_Copy"].ToString();
                lblWarning.Text = Global.lang.FENVEVEXDictionary["kFRMAbout_CopyText"].ToString();
                cmdOk.Text = Global.lang.FENVEVEXDictionary["kOK"].ToString();
                enterKey.Text = Global.lang.FENVEVEXDictionary["kEnterKey"].ToString();

            }
        }

        /// <summary>
        /// Gets the formated version of OS
        /// </summary>
        /// <returns></returns>
        public static string GetOSVersion()
        {
            // Tries three sources in turn and stops at the first that gives text: WMI, then the
            // registry, then Environment.OSVersion.
            var result = "";
            try
            {
                // Takes the first Win32_OperatingSystem instance; any WMI failure lands in the
                // catch and moves on to the registry.
                var temp = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem").Get().OfType<ManagementObject>().FirstOrDefault();
                if (temp != null)
                {
                    string caption = temp.GetPropertyValue("Caption")?.ToString() ?? string.Empty;
                    var version = temp.GetPropertyValue("Version");
                    // With both values present this yields "caption (version)"; a null version
                    // yields the caption alone.
                    result += version != null ? caption + " (" + version + ")" : caption;
                    return result;
                }
            }
            catch { result = ""; }

            if (string.IsNullOrEmpty(result) == true)
            {
                try
                {
                    // A missing key makes OpenSubKey return null, and the GetValue call on it
                    // throws; that exception and any other, including a non-string cast, reset
                    // result to "".
                    result = (string)Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion").GetValue("ProductName");
                }
                catch { result = ""; }
            }

            // Last resort, so the method returns the runtime's own OS description.
            if (string.IsNullOrEmpty(result) == true)
                result = Environment.OSVersion.ToString();

            return result;
        }

        /// <summary>
        /// Thresholds are checked from highest to lowest, so the first match wins: for example,
        /// 500000 fails 533320 and 528040 but passes 461808, giving "4.7.2 or later". Keys below
        /// 378389 fall through to the final message.
        /// </summary>
        public static string CheckFor45DotVersion(int releaseKey)
        {
            if (releaseKey >= 533320)
                return "4.8.1 or later";
            if (releaseKey >= 528040)
                return "4.8 or later";
            if (releaseKey >= 461808)
                return "4.7.2 or later";
            if (releaseKey >= 393295)
                return "4.6 or later";
            if (releaseKey >= 379893)
                return "4.5.2 or later";
            if (releaseKey >= 378675)
                return "4.5.1 or later";
            if (releaseKey >= 378389)
                return "4.5 or later";
            // This code should never execute. A non-null release key should mean
            // that 4.5 or later is installed.
            return "No 4.5 or later version detected";
        }

        /// <summary>
        /// This method can be used to get the version number of dot net framework (.NET 4.5)
        /// </summary>
        /// <returns>Returns a string containing the version number</returns>
        public static string GetFrameworkVersion()
        {
            string framewrokVersion = "";
            // Reads the 32-bit registry view explicitly, so the same key is read whether the
            // process is 32- or 64-bit.
            using (var ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    // The Release value is cast straight to int.
                    framewrokVersion = CheckFor45DotVersion((int)ndpKey.GetValue("Release"));
                }
                else
                {
                    // Covers both a missing key and a missing Release value.
                    framewrokVersion = "Version 4.5 or later is not detected.";
                }
            }
            return framewrokVersion;
        }
        #endregion|--End Set Info--|

        /// <summary>
        /// Closing here does not open the register dialog.
        /// </summary>
        private void buttonRegister_Click(object sender, EventArgs e)
        {
            this.Close();
            this.ShowRegisterDialogAfterClose = true;
        }
        private void buttonEnterKey_Click(object sender, EventArgs e)
        {
            // Opens modally on top of this dialog, which stays open; the Register form is disposed
            // as soon as it closes.
            Register register = new Register();
            register.ShowDialog();
            register.Dispose();
        }

        /// <summary>
        /// Handles only unmodified Escape and Enter and returns true for them, so no further key
        /// processing happens; every other key and modifier combination goes to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            if (ModifierKeys == Keys.None && keyData == Keys.Enter)
            {
                // Enter sets DialogResult to OK before closing, so ShowDialog callers see OK;
                // Escape closes without setting it here.
                this.DialogResult = DialogResult.OK;
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
