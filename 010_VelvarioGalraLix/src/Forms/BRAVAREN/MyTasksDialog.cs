/*
 * Shows the portal's task list in a scaled HtmlDialogHost and allows only URLs under the tasks
 * address.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UPSClient_PCL.src;

namespace Velvario.GalraLix.src.Forms.BRAVAREN;

public class MyTasksDialog : HtmlDialogHost
{
    private IContainer components = null;

    public MyTasksDialog()
    {
        // The isFromApp flag is appended after the prefix, so IsAllowedUrl still accepts this
        // starting URL.
        Url = BravarenUrls.Portal.MyTasks + "?isFromApp=true";

        ScalingFactor = Global.app.ScalingFactor;

        SetScrollBars(true);

        SuspendLayout();
        // The dialog is sized to 1100x700 scaled, and the height is capped to the primary screen's
        // working area.
        Size = new Size(GetScaledValue(1100), GetScaledValue(700));

        if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            Height = Screen.PrimaryScreen.WorkingArea.Height;

        ResumeLayout();
    }

    protected override void OnClosePressed()
    {
        DialogResult = DialogResult.Cancel;
    }

    protected override bool IsAllowedUrl(System.Uri url)
    {
        // Any URL that does not start with the tasks address is refused.
        if (url.ToString().StartsWith(BravarenUrls.Portal.MyTasks))
            return true;
        return false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        AutoScaleMode = AutoScaleMode.Font;

        ClientSize = new Size(800, 450);

        Text = "MyTasksDialog";
    }
}
