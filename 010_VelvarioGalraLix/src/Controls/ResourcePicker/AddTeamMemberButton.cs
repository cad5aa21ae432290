/*
 * A DotNetBar button with a green background, a 13×13 resource image left of left-aligned text and
 * a fixed 167×32 size; after designer setup its caption is replaced by a localized string.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Velvario.GalraLix.src.Controls.ResourcePicker;

public class AddTeamMemberButton : ButtonX
{
    private IContainer components = null;

    public AddTeamMemberButton()
    {
        InitializeComponent();
        Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_AddTeamMember");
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AddTeamMemberButton));
        SuspendLayout();
        AntiAlias = true;
        BackColor = Color.FromArgb(10, 129, 10);
        EnableMarkup = false;
        FocusCuesEnabled = false;
        Image = (Image) resources.GetObject("$this.Image");
        ImageFixedSize = new Size(13, 13);
        ImageTextSpacing = 4;
        ShowSubItems = false;
        Size = new Size(167, 32);
        Text = "Add Team Member";
        TextAlignment = eButtonTextAlignment.Left;
        UseMnemonic = false;
        ResumeLayout(false);
    }
}
