/*
 * Custom modal message box. Each static Show overload builds a new dialog, fills in the message
 * (sizing the form to fit it), title, icon and buttons, then shows it modally and returns the
 * chosen DialogResult. The overloads that take the Control first only reorder their arguments.
 * Button labels go through an optional translation map held in a static field.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
	public partial class HMessageBox : Form
	{
		/// <summary>
		/// Only the Show overload that takes translations sets this, and it resets it to null when
		/// none is passed; the other overloads reuse whatever map the last such call left.
		/// </summary>
		private static Dictionary<string, string> _translations;

		public HMessageBox()
		{
			InitializeComponent();
		}

		public static DialogResult Show(Control Control, string messageText)
		{
			return Show(messageText, Control);
		}

		public static DialogResult Show(Control Control, string messageText, string messageTitle)
		{
			return Show(messageText, messageTitle, Control);
		}

		public static DialogResult Show(Control Control, string messageText, string messageTitle, MessageBoxButtons messageButton, MessageBoxIcon messageIcon)
		{
			return Show(messageText, messageTitle, messageButton, messageIcon, Control);
		}

		public static DialogResult Show(Control Control, string messageText, string messageTitle, MessageBoxButtons messageButton)
		{
			return Show(messageText, messageTitle, messageButton, Control);
		}

		/// <summary>
		/// Simplest form: Information icon, a single OK button and no title.
		/// </summary>
		public static DialogResult Show(string messageText, Control owner = null)
		{
			HMessageBox MessageBox = new HMessageBox();
			//set message text
			MessageBox.SetMessage(messageText);
			MessageBox.AddIconImage(MessageBoxIcon.Information);
			MessageBox.SetButtons(MessageBoxButtons.OK);

			return showMessageBoxAndGetResult(MessageBox, owner);
		}

		/// <summary>
		/// Falls back to the key itself, so with no map "OK" stays "OK".
		/// </summary>
		private static string GetButtonTranslation(string buttonKey)
		{
			if (_translations != null && _translations.ContainsKey(buttonKey))
			{
			    return _translations[buttonKey];
			}
			return buttonKey;
		}

		private void SetMessage(string messageText)
		{
			SuspendLayout();
			lblMessageText.Text = messageText;

			// The label auto-sizes at a fixed 305-pixel width, so its height here reflects the
			// wrapped text.
			int lblHeight = lblMessageText.Height;
			// Caps the text panel so the form fits on the screen; the panel auto-scrolls for
			// longer text.
			int maxHeight = Screen.FromControl(this).WorkingArea.Height - (pnlShowMessage.Height * 2);
			if (lblHeight > maxHeight)
			{
				pnlMessageText.Height = maxHeight;
			}
			else
			{
				pnlMessageText.Height = lblHeight;
			}

			// Example: a 100-pixel label and the 36-pixel button panel give a client height of
			// 156.
			ClientSize = new Size(ClientSize.Width, (pnlShowMessage.Height + pnlMessageText.Height + 20));
			ResumeLayout();
		}

		private void SetButtons(MessageBoxButtons MessageButton)
		{
			// button1 is rightmost, button2 in the middle and button3 leftmost, and only the
			// needed ones are shown. Other MessageBoxButtons values match no case and keep the
			// designer's buttons and texts.
			switch (MessageButton)
			{
				case MessageBoxButtons.OK:
				{
					button1.Visible = true;
					button2.Visible = false;
					button3.Visible = false;

					button1.Text = GetButtonTranslation("OK");
					button1.DialogResult = DialogResult.OK;
					CancelButton = button1;
					break;
				}
				case MessageBoxButtons.OKCancel:
				{
					button1.Visible = true;
					button2.Visible = true;
					button3.Visible = false;

					button1.Text = GetButtonTranslation("Cancel");
					button1.DialogResult = DialogResult.Cancel;

					button2.Text = GetButtonTranslation("OK");
					button2.DialogResult = DialogResult.OK;
					
					CancelButton = button1;
					break;
				}
				// YesNo sets no CancelButton, but Escape still returns Cancel through
				// ProcessDialogKey.
				case MessageBoxButtons.YesNo:
				{
					button1.Visible = true;
					button2.Visible = true;
					button3.Visible = false;

					button1.Text = GetButtonTranslation("No");
					button1.DialogResult = DialogResult.No;

					button2.Text = GetButtonTranslation("Yes");
					button2.DialogResult = DialogResult.Yes;
					break;
				}
				case MessageBoxButtons.YesNoCancel:
				{
					button1.Visible = true;
					button2.Visible = true;
					button3.Visible = true;

					button1.Text = GetButtonTranslation("Cancel");
					button1.DialogResult = DialogResult.Cancel;

					button2.Text = GetButtonTranslation("No");
					button2.DialogResult = DialogResult.No;

					button3.Text = GetButtonTranslation("Yes");
					button3.DialogResult = DialogResult.Yes;

					CancelButton = button1;
					break;
				}
			}
		}

		private void AddIconImage(MessageBoxIcon MessageIcon)
		{
			// Hand, Stop, Asterisk and Exclamation share values with these cases and match too;
			// None leaves the picture box empty.
			switch (MessageIcon)
			{
				case MessageBoxIcon.Error:
				{
					pictureBox1.Image = SystemIcons.Error.ToBitmap();
					break;
				}
				case MessageBoxIcon.Information:
				{
					pictureBox1.Image = SystemIcons.Information.ToBitmap();
					break;
				}
				case MessageBoxIcon.Question:
				{
					pictureBox1.Image = SystemIcons.Question.ToBitmap();
					break;
				}
				case MessageBoxIcon.Warning:
				{
					pictureBox1.Image = SystemIcons.Warning.ToBitmap();
					break;
				}
			}
		}

		public static DialogResult Show(string messageText, string messageTitle, Control owner = null)
		{
			HMessageBox MessageBox = new HMessageBox { Text = messageTitle };

			//set message text
			MessageBox.SetMessage(messageText);
			MessageBox.AddIconImage(MessageBoxIcon.Information);
			MessageBox.SetButtons(MessageBoxButtons.OK);

			return showMessageBoxAndGetResult(MessageBox, owner);
		}

		public static DialogResult Show(string messageText, string messageTitle, MessageBoxButtons messageButton, MessageBoxIcon messageIcon, Control owner = null, Dictionary<string, string> translations = null)
		{
			_translations = translations;

			HMessageBox MessageBox = new HMessageBox();

			//set message text
			MessageBox.SetMessage(messageText);
			MessageBox.Text = messageTitle;
			MessageBox.AddIconImage(messageIcon);
			MessageBox.SetButtons(messageButton);

			return showMessageBoxAndGetResult(MessageBox, owner);
		}

		/// <summary>
		/// Uses the Information icon whatever buttons are requested.
		/// </summary>
		public static DialogResult Show(string messageText, string messageTitle, MessageBoxButtons messageButton, Control owner = null)
		{
			HMessageBox MessageBox = new HMessageBox();

			//set message text
			MessageBox.SetMessage(messageText);
			MessageBox.Text = messageTitle;
			MessageBox.AddIconImage(MessageBoxIcon.Information);
			MessageBox.SetButtons(messageButton);

			return showMessageBoxAndGetResult(MessageBox, owner);
		}

		private static DialogResult showMessageBoxAndGetResult(HMessageBox messageBox, Control owner)
		{
			if (owner != null)
			{
				messageBox.ShowDialog(owner);
			}
			else
			{
				messageBox.ShowDialog();
			}

			// Read from the form after ShowDialog returns; the clicked button or ProcessDialogKey
			// sets it.
			return messageBox.DialogResult;
		}

		/// <summary>
		/// Enter returns the result of the focused button (Yes when no button has focus), and Escape always returns Cancel.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// With any modifier held, Escape and Enter fall through to the base handling.
			if ((ModifierKeys == Keys.None) && (keyData == Keys.Escape))
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return true;
			}
			else if ((ModifierKeys == Keys.None) && keyData == (Keys.Enter))
			{
				IButtonControl focusedButton = ActiveControl as IButtonControl;
				this.DialogResult = focusedButton != null ? focusedButton.DialogResult : System.Windows.Forms.DialogResult.Yes;
				Close();
				return true;
			}

			return base.ProcessDialogKey(keyData);
		}
	}
}
