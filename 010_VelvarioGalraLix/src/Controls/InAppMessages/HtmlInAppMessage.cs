/*
 * Defines the base class for the bottom-right popups: a double-buffered panel holding a
 * WebBrowserEx and an "x" close label. Subclasses supply the HTML through GetHtmlString and
 * register click handlers by element id. Execute checks CanShowMessage and marshals ShowMessage to
 * the UI thread. ShowMessage adds the panel to Global.app and navigates to about:blank. When that
 * document completes, the subclass HTML is written into it and the registered handlers are
 * attached. Close removes the panel from its parent and disposes it. Static helpers read HTML and
 * images from embedded resources and scale pixel values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Velvario.GalraLix.Controls;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Utils;
using Velvario.InAppMessages.Core;
using ValdeTra.src.support.Tracking;
using TalvaDor;

namespace Velvario.GalraLix.src.Controls.InAppMessages
{
    public abstract class HtmlInAppMessage : HPanelDoubleBuffer, IInAppMessage
    {
        private WebBrowserEx _webBrowser;
        private HLabel _xLabel;
        public abstract string GetHtmlString();
        /// <summary>
        /// Holds the handlers keyed by element id until the document exists, since the elements can
        /// only be found after the HTML is written.
        /// </summary>
        private readonly Dictionary<string, HtmlElementEventHandler> _clickHandlersById = new Dictionary<string, HtmlElementEventHandler>();

        protected HtmlInAppMessage()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The browser is anchored on all sides, so it grows with the panel when a subclass resizes
        /// it. The label starts at x = 68 in the 100-pixel panel and is anchored top-right, so it
        /// stays 12 pixels from the right edge after a resize.
        /// </summary>
        private void InitializeComponent()
        {
            // Panel
            Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            Location = new Point(0, 0);
            Size = new Size(100, 100);
            Visible = false;

            // WebBrowser
            _webBrowser = new WebBrowserEx
            {
                Name = "webBrowser",
                TabIndex = 0,
                Location = new Point(0, 0),
                Size = Size,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                IsWebBrowserContextMenuEnabled = false,
                ScrollBarsEnabled = false,
                ScriptErrorsSuppressed = true
            };
            Controls.Add(_webBrowser);
            
            // Close Label with "x" to close the message when clicked
            _xLabel = new HLabel
            {
                Name = "xLabel",
                Text = "x",
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular),
                ForeColor = Color.Black,
                BackColor = Color.Transparent,
                AutoSize = false,
                Size = new Size(20, 20),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                Location = new Point(Width - 32, 12),
                Cursor = Cursors.Hand
            };

            _xLabel.Click += Close_Click;
            Controls.Add(_xLabel);
            _xLabel.BringToFront();
            _webBrowser.DocumentCompleted += OnDocumentCompleted;
        }
        
        /// <summary>
        /// The subclass hook runs before Close disposes the panel.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            OnCloseClicked();
            Close();
        }

        protected virtual void OnCloseClicked() { }

        /// <summary>
        /// Writes the subclass HTML over the blank page loaded by ShowMessage, and does nothing
        /// when that HTML is blank or there is no document.
        /// </summary>
        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string html = GetHtmlString();
            if (string.IsNullOrWhiteSpace(html) || _webBrowser.Document == null)
                return;
            _webBrowser.Document.Write(html);
            AttachDocumentEventHandlers();
        }

        /// <summary>
        /// An id with no matching element in the HTML is skipped without any error.
        /// </summary>
        private void AttachDocumentEventHandlers()
        {
            foreach (var kvp in _clickHandlersById)
            {
                var element = _webBrowser.Document?.GetElementById(kvp.Key);
                if (element != null)
                {
                    element.Click += kvp.Value;
                }
            }
        }
        
        /// <summary>
        /// Returns false for a blank id, a null handler, or an id that is already registered when
        /// overwrite is false. Otherwise it stores or replaces the handler and returns true.
        /// </summary>
        public bool RegisterClickHandler(string elementId, HtmlElementEventHandler handler, bool overwrite = false)
        {
            if (string.IsNullOrWhiteSpace(elementId) || handler == null)
                return false;
            if (_clickHandlersById.ContainsKey(elementId))
            {
                if (!overwrite)
                    return false;
                _clickHandlersById[elementId] = handler;
            }
            else
            {
                _clickHandlersById.Add(elementId, handler);
            }
            return true;
        }

        public virtual bool CanShowMessage()
        {
            return true;
        }
        
        /// <summary>
        /// Any exception from the check or the display is reported through Tracking.TrackError
        /// instead of being thrown.
        /// </summary>
        public virtual void Execute()
        {
            try
            {
                if ( !CanShowMessage() || Global.app == null) return;
                if (Global.app.InvokeRequired)
                {
                    Global.app.Invoke(new Action(ShowMessage));
                }
                else
                {
                    ShowMessage();
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }
        
       public void ShowMessage()
        {
            try
            {
                if (Controls.Contains(this))
                {
                    return;
                }
                Global.app.Controls.Add(this);
                _webBrowser.Navigate("about:blank");
                BringToFront();
                Visible = true;
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }
        
        public void Close()
        {
            Parent.Controls.Remove(this);
            Dispose();
        }
        
        /// <summary>
        /// The name is prefixed with the resource namespace of the assembly containing
        /// AccountClient. A missing resource gives a null stream, and the StreamReader constructor
        /// then throws ArgumentNullException.
        /// </summary>
        internal static String ReadHtmlFromProject(string file)
        {
            string result = null;

            using (Stream stream = typeof(UPSClient_PCL.AccountClient).GetTypeInfo().Assembly.GetManifestResourceStream("UPSClient_PCL.src.InAppMessages." + file))
            using (StreamReader reader = new StreamReader(stream))
            {
                result = reader.ReadToEnd();
            }
            
            return result;
        }
        
        internal static string ReadImageAsBase64FromProject(string file)
        {
            using (Stream stream = typeof(UPSClient_PCL.AccountClient).GetTypeInfo().Assembly.GetManifestResourceStream("UPSClient_PCL.src.InAppMessages." + file))
            using (MemoryStream memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }
        
        /// <summary>
        /// Rounds up, so 199 at a scaling factor of 1.25 (248.75) becomes 249.
        /// </summary>
        internal static int GetScaledValue(int value)
        {
            return (int) Math.Ceiling(value * Global.app.ScalingFactor);
        }
    }
}
