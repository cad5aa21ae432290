/*
 * Shows a fixed-size dialog that starts the Dropbox sign-in once the form loads and closes itself
 * when the sign-in finishes. A sign-in overlay is placed in the middle of the form, and a
 * thread-pool task awaits the overlay's authorization tokens. The callback handed to the overlay
 * brings the window back to the front. With tokens, the form stores them on the app's Dropbox
 * consumer, saves them as JSON under the Dropbox key, and closes with OK. Without tokens it closes
 * with Abort, and Escape closes it with Cancel.
 */
using Velvario.GalraLix.Controls.CloudSignInControlOverlays;
using Velvario.GalraLix.Sources.Forms;
using ValdeTra.src.support.Tracking;
using Microsoft.AspNet.SignalR.Client.Infrastructure;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace Velvario.GalraLix.Sources.Forms
{
  public class DropboxLogin : Form
  {
    private Container components = (Container) null;
    private DropboxSignInControlOverlay _dropboxSignInControlOverlay;

    public DropboxLogin()
    {
      // Registered before InitializeComponent, but it only runs when the form is first shown, so
      // the overlay is centered in the 684x361 client area set there.
      this.Load += (EventHandler) ((s, e) =>
      {
        Tracking.Track_DialogOpened(this.GetType().Name);
        this.StartSignInWithDropboxExternalWebBrowser();
      });
      this.InitializeComponent();
      this.SetLanguage(false);
      // Every close path disposes the current overlay, including Escape, which can close the form
      // while the background task is still waiting for tokens.
      this.Closed += (EventHandler) ((sender, args) =>
      {
        DropboxSignInControlOverlay signInControlOverlay = this._dropboxSignInControlOverlay;
        if (signInControlOverlay == null)
          return;
        ((Component) signInControlOverlay).Dispose();
      });
    }

    private void StartSignInWithDropboxExternalWebBrowser()
    {
      // Any earlier overlay is disposed before the new one is created, so calling this again
      // leaves one overlay on the form.
      DropboxSignInControlOverlay signInControlOverlay1 = this._dropboxSignInControlOverlay;
      if (signInControlOverlay1 != null)
        ((Component) signInControlOverlay1).Dispose();
      this._dropboxSignInControlOverlay = new DropboxSignInControlOverlay();
      this.Controls.Add((Control) this._dropboxSignInControlOverlay);
      // For example, a 300-pixel-wide overlay in the 684-pixel client area gets Left = (684 - 300)
      // / 2 = 192.
      this._dropboxSignInControlOverlay.Left = (this.ClientSize.Width - ((Control) this._dropboxSignInControlOverlay).Width) / 2;
      this._dropboxSignInControlOverlay.Top = (this.ClientSize.Height - ((Control) this._dropboxSignInControlOverlay).Height) / 2;
      this._dropboxSignInControlOverlay.BringToFront();
      // The wait runs off the UI thread, so every form and control change below goes through
      // Invoke.
      Task.Run((Func<Task>) (async () =>
      {
        // The callback restores a minimized window and activates it through Invoke, so it runs on
        // the UI thread whatever thread calls it.
        PrinoZa.Utils.Authorization.AuthorizationTokensModel authorizationResponseModel = await this._dropboxSignInControlOverlay.GetAuthorizationResponseModel((Action) (() => this.Invoke((Delegate) new Action(() =>
        {
          if (this.WindowState == FormWindowState.Minimized)
            this.WindowState = FormWindowState.Normal;
          this.Activate();
        }))));
        PrinoZa.Utils.Authorization.AuthorizationTokensModel tokensModel = authorizationResponseModel;
        
        if (tokensModel != null)
          this.Invoke((Delegate) new Action(() =>
          {
            this._dropboxSignInControlOverlay.Dispose();
            // The consumer's token is replaced first, so the JSON saved below is built from the
            // same object the app then uses.
            Global.app.DropboxConsumerInstance.token = new PrinoZa.OAuthToken()
            {
              access_token = tokensModel.AccessToken,
              refresh_token = tokensModel.RefreshToken,
              expiration_time = tokensModel.ExpirationTime
            };

            Velvario.GalraLix.src.Utils.StorageSecurity storageSecurity = new Velvario.GalraLix.src.Utils.StorageSecurity();
            string serializedToken = JsonConvert.SerializeObject((object) Global.app.DropboxConsumerInstance.token);
            // The storage key is the enum member's name as a string.
            storageSecurity.SetToken(PrinoZa.TokenSecurity.CloudTokensEnum.Dropbox.ToString(), serializedToken);
            this.DialogResult = DialogResult.OK;
            this.Close();
          }));
        else
          this.Invoke((Delegate) new Action(() =>
          {
            this._dropboxSignInControlOverlay.Dispose();
            this.DialogResult = DialogResult.Abort;
            this.Close();
          }));
      }));
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = Color.White;
      this.ClientSize = new Size(684, 361);
      this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MaximumSize = new Size(700, 400);
      this.MinimizeBox = false;
      this.Name = nameof (DropboxLogin);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Dropbox Connection";
      this.ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    protected override bool ProcessDialogKey(Keys keyData)
    {
      // Only Escape pressed with no modifier keys cancels; all other keys go to the base handling.
      if (ModifierKeys == Keys.None && keyData == Keys.Escape)
      {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
        return true;
      }
      return base.ProcessDialogKey(keyData);
    }

    public void SetLanguage(bool ByPass)
    {
      // The method returns without a change only when ByPass is false and the language is "En"; in
      // every other case the title comes from the language dictionary.
      if (!ByPass && ByPass || !ByPass && !(Global.Language != "En"))
        return;
      this.Text = Global.lang.FENVEVEXDictionary["kFRMODropbox"].ToString();
    }
  }
}
