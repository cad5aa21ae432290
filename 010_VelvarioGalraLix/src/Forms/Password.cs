/*
 * Decrypts an Office-encrypted project stream with a password the user types, using NPOI's POIFS
 * file system and Decryptor. Each OK rereads the encrypted stream from its start and tries the
 * password. On failure the dialog stays open and shows a message; on success it stores a rewound
 * in-memory copy and closes with OK. Cancel leaves decrypted false and decryptedStream unset.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NPOI.POIFS.Crypt;
using NPOI.POIFS.FileSystem;
using TalvaDor;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Forms
{
    /// <summary>
    /// Asks the password of a password-protected project file and decrypts the file's stream
    /// with it. After the dialog, decrypted tells whether it worked and decryptedStream holds the
    /// project, read from its start. A wrong password is reported and may be typed again.
    /// </summary>
    public class Password : Form
    {
        /// <summary>
        /// Set only after a successful decrypt; stays false on Cancel.
        /// </summary>
        public bool decrypted;
        public Stream decryptedStream;

        /// <summary>
        /// Read again on every attempt, so it must be seekable.
        /// </summary>
        private readonly Stream m_EncryptedStream;

        private HLabel labelMessage;
        private HTextBox textBoxPassword;
        private HButton buttonOK;
        private HButton buttonCancel;

        public Password(IWin32Window owner, string fileName, Stream stream)
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            m_EncryptedStream = stream;
            InitializeComponent();
            if (owner is Form form)
            {
                Owner = form;
            }
            Text = Global.lang.ValueForKey("kPassword");
            labelMessage.Text = string.Format(Global.lang.ValueForKey("kPassword_Enter"), Path.GetFileName(fileName));
            buttonOK.Text = Global.lang.ValueForKey("kOK");
            buttonCancel.Text = Global.lang.ValueForKey("kCancel");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // OK has no DialogResult of its own, so the dialog closes only through the success
            // path below. Enter reaches this handler because OK is the AcceptButton.
            decryptedStream = Decrypt(textBoxPassword.Text);
            if (decryptedStream == null)
            {
                HMessageBox.Show(this, Global.lang.ValueForKeyNewLine("kException_InvalidPass"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
                return;
            }
            decrypted = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The file's content decrypted with the password (an Office-encrypted file); null when the
        /// password does not open it or the file is not encrypted that way.
        /// </summary>
        private Stream Decrypt(string password)
        {
            try
            {
                // Rewound because an earlier attempt left the stream read past its start.
                m_EncryptedStream.Position = 0;
                POIFSFileSystem fileSystem = new POIFSFileSystem(m_EncryptedStream);
                Decryptor decryptor = Decryptor.GetInstance(new EncryptionInfo(fileSystem));
                if (!decryptor.VerifyPassword(password))
                {
                    return null;
                }
                // Copied into memory so the result no longer depends on the decryptor's data
                // stream, which is disposed right after.
                MemoryStream result = new MemoryStream();
                using (Stream data = decryptor.GetDataStream(fileSystem))
                {
                    data.CopyTo(result);
                }
                result.Position = 0;
                return result;
            }
            catch (Exception exception) when (exception is IOException || exception is ArgumentException || exception is NPOI.Util.RecordFormatException || exception is NPOI.EncryptedDocumentException)
            {
                // Only these exception types count as a failed attempt here; any other propagates
                // out of the click handler.
                return null;
            }
        }

        private void InitializeComponent()
        {
            labelMessage = new HLabel();
            textBoxPassword = new HTextBox();
            buttonOK = new HButton();
            buttonCancel = new HButton();
            SuspendLayout();
            // 
            // labelMessage
            // 
            labelMessage.Location = new System.Drawing.Point(12, 12);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new System.Drawing.Size(320, 32);
            labelMessage.Text = "Enter the password of {0}:";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new System.Drawing.Point(12, 50);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new System.Drawing.Size(320, 20);
            textBoxPassword.TabIndex = 0;
            textBoxPassword.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(176, 84);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(257, 84);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            // 
            // Password
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(344, 119);
            Controls.Add(labelMessage);
            Controls.Add(textBoxPassword);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Password";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Password";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
