/*
 * A flat white DotNetBar button with green text and the "refresh" image read from MainSolo's
 * resources; after designer setup its caption is replaced by a localized string.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Velvario.GalraLix.src.Controls.ResourcePicker;

public class RefreshTeamMembersButton : ButtonX
{
    private IContainer components = null;

    public RefreshTeamMembersButton()
    {
        InitializeComponent();
        Text = Global.lang.ValueForKey("kBravaren_RefreshTeamMembers");
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(MainSolo));
        Image img = (Image) (resources.GetObject("refresh"));

        SuspendLayout();
        AntiAlias = true;
        ColorTable = eButtonColor.Flat;
        BackColor = Color.White;
        ForeColor = Color.FromArgb(10,129,10);
        EnableMarkup = false;
        FocusCuesEnabled = false;
        Image = img;
        ImageFixedSize = new Size(13, 13);
        ImageTextSpacing = 4;
        ShowSubItems = false;
        Size = new Size(167, 32);
        Text = "Refresh Team Members";
        TextAlignment = eButtonTextAlignment.Left;
        UseMnemonic = false;
        ResumeLayout(false);
    }
}
