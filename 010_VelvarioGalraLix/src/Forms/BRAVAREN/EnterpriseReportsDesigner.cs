/*
 * Shows a web page in a maximized form, either the URL passed in or the report designer. The page
 * stays hidden behind a loading spinner until its first document completes. On Load the web view
 * is initialized, login cookies for the reports host are set or cleared, and then the page is
 * opened. If Edge fails to start, the form records the exception and closes. Any navigation to the
 * vendor's www site closes this form and reopens EnterpriseReportsDialog; that dialog does the
 * reverse hand-off into this form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.Controls.WebView.Edge;
using Velvario.GalraLix.Controls.WebView.IE;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using UPSClient_PCL.src;

namespace Velvario.GalraLix.src.Forms.BRAVAREN;

public class EnterpriseReportsDesigner : Form
{
    public bool WebViewEdgeInitializationFailed { get; private set; }

    public WebViewEdge.WebViewEdgeFailedInitializationException WebViewEdgeFailedInitializationException { get; private set; }

    private bool _wasScalingApplied;
    public float ScalingFactor = 1;

    /// <summary>
    /// The constructor always replaces this default with its url argument.
    /// </summary>
    private string m_Url = BravarenUrls.EnterpriseReportsDesigner;

    public EnterpriseReportsDesigner(string url)
    {
        m_Url = url;
        // This handler is subscribed before InitializeComponent adds
        // EnterpriseReportsDesigner_Load, so the tracking call runs first on Load.
        Load += (s, e) => { Tracking.Track_DialogOpened(GetType().Name); };
        InitializeComponent();

        // Hiding the web view lets the loading panel and spinner show until
        // WebBrowser_DocumentCompleted reveals it.
        webView.Visible = false;

        if (webView.Control is WebViewEdge webViewEdge)
            webViewEdge.AllowExternalDrop = true;
    }

    private IContainer components = null;
    private Panel loadingPanel;
    private System.Windows.Forms.PictureBox loadingPb;
    protected WebView webView;
    private Panel dialogBgPanel;

    private async void EnterpriseReportsDesigner_Load(object sender, System.EventArgs e)
    {
        // Centres the spinner in the form. For example, an 800x440 form with the 64x64 image gives
        // (368, 188).
        loadingPb.Location = new Point((Size.Width - loadingPb.Size.Width) / 2, (Size.Height - loadingPb.Size.Height) / 2);

        try
        {
            await webView.Initialize();
        }
        catch (WebViewEdge.WebViewEdgeFailedInitializationException ex)
        {
            // Callers can read these two properties after ShowDialog returns to find out why the
            // form closed.
            WebViewEdgeFailedInitializationException = ex;
            WebViewEdgeInitializationFailed = true;
            Close();
            return;
        }
        webView.AllowNavigation = true;
        webView.DocumentCompleted += WebBrowser_DocumentCompleted;
        webView.NavigationStarting += WebView_NavigationStarting;
        var isEdge = webView.Control is WebViewEdge;
        // about:blank is the marker for opening the designer directly, with no page load.
        var goToDesigner = m_Url == "about:blank";
        // The email and token cookies are set only when a token exists. Otherwise Edge gets null
        // values and other engines get empty strings.
        if (UPSHelper.Instance.EmailToken != null)
        {
            webView.SetCookie("https://reports.vendor.example/", "UPSEmail", UPSHelper.Instance.Email);
            webView.SetCookie("https://reports.vendor.example/", "UPSToken", UPSHelper.Instance.Token);
        }
        else if (webView.Control is WebViewEdge)
        {
            webView.SetCookie("https://reports.vendor.example/", "UPSEmail", null);
            webView.SetCookie("https://reports.vendor.example/", "UPSToken", null);
        }
        else
        {
            webView.SetCookie("https://reports.vendor.example/", "UPSEmail", "");
            webView.SetCookie("https://reports.vendor.example/", "UPSToken", "");
        }

        if (isEdge & goToDesigner)
        {
            // In Edge with about:blank, no navigation happens. The handler is called by hand so
            // the web view is still made visible and focused.
            WebBrowser_DocumentCompleted(this, new WebViewDocumentCompletedEventArgs() { Url = new System.Uri(m_Url) });
        }
        else
        {
            webView.Navigate(m_Url);
        }
    }

    private void WebView_NavigationStarting(object sender, WebViewNavigationStartingEventArgs e)
    {
        // The comparison is case-insensitive because the URL is lowercased first.
        if (e.Url.ToString().ToLower().StartsWith("https://www.vendor.example/"))
        {
            GoBack();
        }
    }

    private void GoBack()
    {
        Close();
        // Post queues the new dialog so that it opens after the current handler returns, not
        // nested inside it.
        SynchronizationContext.Current.Post(_ =>
        {
            var dialog = new EnterpriseReportsDialog();
            dialog.ShowDialog();
        }, null);
    }

    private void WebBrowser_DocumentCompleted(object sender, WebViewDocumentCompletedEventArgs e)
    {
        if (!webView.Visible)
        {
            webView.Visible = true;
            webView.Focus();
        }

        // Runs once, and only on the IE engine. It zooms by sending Ctrl+plus keystrokes: one for
        // a factor of exactly 1.25, two for 1.5, and none for any other value.
        if (webView.Control is WebViewIE && !_wasScalingApplied)
        {
            if (ScalingFactor == 1.25f)
                SendKeys.Send("^{+}");
            else if (ScalingFactor == 1.5f)
                SendKeys.Send("^{+}^{+}");

            _wasScalingApplied = true;
        }
    }

    private void Form_Resize(object sender, System.EventArgs e)
    {
        // Keeps a 20 px width and 40 px height margin. For example, a 1000x700 form gives a
        // 980x660 panel and web view.
        dialogBgPanel.Size = webView.Size = new(Size.Width - 20, Size.Height - 40);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        webView = new WebView();
        loadingPanel = new Panel();
        loadingPb = new System.Windows.Forms.PictureBox();
        dialogBgPanel = new System.Windows.Forms.Panel();
        loadingPanel.SuspendLayout();
        dialogBgPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(loadingPb)).BeginInit();
        SuspendLayout();
        // 
        // dialogBgPanel
        // 
        dialogBgPanel.BackColor = Color.FromArgb(10, 101, 22);
        dialogBgPanel.Controls.Add(webView);
        dialogBgPanel.Controls.Add(loadingPanel);
        dialogBgPanel.Location = new System.Drawing.Point(0, 0);
        dialogBgPanel.Name = "dialogBgPanel";
        dialogBgPanel.Size = new System.Drawing.Size(800, 400);
        dialogBgPanel.TabIndex = 3;
        // 
        // webView
        // 
        webView.Location = new System.Drawing.Point(0, 0);
        webView.MinimumSize = new System.Drawing.Size(20, 20);
        webView.Name = "webBrowser";
        webView.Size = new System.Drawing.Size(800, 400);
        webView.TabIndex = 1;
        // 
        // loadingPb
        // 
        loadingPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        loadingPb.Image = Velvario.GalraLix.Properties.Resources.loading;
        loadingPb.Location = new Point(368, 193);
        loadingPb.Name = "loadingPb";
        loadingPb.Size = new System.Drawing.Size(64, 64);
        loadingPb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        loadingPb.TabIndex = 4;
        loadingPb.TabStop = false;
        // 
        // loadingPanel
        // 
        loadingPanel.BackColor = Color.White;
        loadingPanel.Controls.Add(loadingPb);
        loadingPanel.Location = new System.Drawing.Point(0, 0);
        loadingPanel.Name = "loadingPanel";
        loadingPanel.Size = new System.Drawing.Size(800, 400);
        loadingPanel.Dock = DockStyle.Fill;
        loadingPanel.TabIndex = 3;
        // 
        // EnterpriseReportsDesigner
        // 
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoSize = true;
        components = new System.ComponentModel.Container();
        ClientSize = new System.Drawing.Size(800, 440);
        MinimizeBox = false;
        MaximizeBox = true;
        ShowIcon = false;
        ShowInTaskbar = false;
        Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        WindowState = FormWindowState.Maximized;
        Controls.Add(dialogBgPanel);
        Load += EnterpriseReportsDesigner_Load;
        Resize += Form_Resize;
        loadingPanel.ResumeLayout(false);
        dialogBgPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(loadingPb)).EndInit();
        ResumeLayout(false);
    }
}
