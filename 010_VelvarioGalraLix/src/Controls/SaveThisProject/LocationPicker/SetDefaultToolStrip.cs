/*
 * Hosts a plain Button inside a ToolStrip, gives it a flat white look and a localized caption, and
 * turns its clicks into the OnSetDefaultLocation callback. Focus given to the host is passed on to
 * the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.SaveThisProject.LocationPicker;

internal class SetDefaultToolStrip : ToolStripControlHost
{
    public SetDefaultToolStrip() : base(new Button())
    {
        // The base was constructed with a Button, so this cast yields that hosted control.
        SetAsDefaultButton = Control as Button;
        
        InitializeButton();
    }
    
    public Button SetAsDefaultButton { get; private set; }
    public Action OnSetDefaultLocation;
    
    private void InitializeButton()
    {
        SetAsDefaultButton.BackColor = Color.White;
        SetAsDefaultButton.FlatStyle = FlatStyle.Flat;
        SetAsDefaultButton.TextAlign = ContentAlignment.MiddleCenter;
        SetAsDefaultButton.Text = Global.lang.ValueForKey("kSaveAs_SetDefault");
        SetAsDefaultButton.Click += SetAsDefaultButton_Click;
        SetAsDefaultButton.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
    }
    
    private void SetAsDefaultButton_Click(object sender, EventArgs e)
    {
        // Nothing happens when no callback is assigned.
        OnSetDefaultLocation?.Invoke();
    }
    
    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        
        // Force focus to the button control
        SetAsDefaultButton?.Focus();
    }
}
