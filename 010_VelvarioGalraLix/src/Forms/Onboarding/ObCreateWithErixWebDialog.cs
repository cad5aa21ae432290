/*
 * Runs a modal web dialog that loads a remote project-generation page, listens for JSON window
 * messages from it, and turns them into either a generated project or an error for the caller.
 * Show builds the dialog, shows it modally, and afterwards reads DialogAction, CreateProjectResult
 * and ErrorMessage to choose between an error box and building the project into the current file.
 * Page messages are moved onto the UI thread, parsed into ErixHostMessage and routed by type
 * through a case-insensitive handler table, while a load timer ends the dialog with LoadError if
 * no app_loaded message arrives in time. Shared flags record whether generation is running and
 * whether a completion or error came in while a modal close prompt was open, so that outcome can
 * be replayed once the prompt is dismissed. The attachment picker handlers open a file dialog,
 * read the chosen file into base64 and post a result message back into the page by running script.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Controls.InAppMessages;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using VelvarioUPS_LocalDialogs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UPSClient_PCL.src.Models.Onboarding;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using System.Threading.Tasks;
using Velvario.GalraLix.Controls.WebView;
using System.Threading;
using System.IO;

namespace Velvario.GalraLix.src.Forms.Onboarding
{
    public sealed class ObCreateWithErixWebDialog : HtmlDialogHost
    {
        #region Properties
        /// <summary>
        /// Grace period measured from the first Load: a plain close within two minutes of opening
        /// is allowed without asking, and after that ShowAbandonFlowClosePrompt asks the user to
        /// confirm.
        /// </summary>
        private static readonly TimeSpan AbandonFlowClosePromptDelay = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Interval of the load timer, 30,000 ms; the timeout exception text divides it by 1000 and
        /// reports 30 seconds.
        /// </summary>
        private const int LoadTimeoutMs = 30 * 1000;
        /// <summary>
        /// Lower bound, in unscaled pixels, for the header height computed in LayoutDialogHeader,
        /// so the header never shrinks below it even when the measured text is shorter.
        /// </summary>
        private const int DefaultHeaderHeight = 56;

        /// <summary>
        /// Routes a message type to its handler; the comparer ignores case, so "APP_LOADED" and
        /// "app_loaded" reach the same handler.
        /// </summary>
        private readonly Dictionary<string, Func<ErixHostMessage, Task>> _windowMessageHandlers = new Dictionary<string, Func<ErixHostMessage, Task>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// A WinForms timer, so its Tick runs on the UI thread; it is restarted on Load and stopped
        /// once the page reports app_loaded, when the dialog ends with an error, and on dispose.
        /// </summary>
        private readonly System.Windows.Forms.Timer _loadTimeoutTimer;
        /// <summary>
        /// Captured once on Load and reused by DispatchWindowMessageHandler so every message
        /// handler is posted through the same UI context rather than run inside the web view
        /// callback.
        /// </summary>
        private SynchronizationContext _webViewMessageSynchronizationContext;
        /// <summary>
        /// Set only by the app_loaded handler; the timer tick checks it so a page that has already
        /// loaded is never ended as a timeout.
        /// </summary>
        private bool _erixAppLoaded;
        /// <summary>
        /// Guards the timer tick against running its timeout path twice while the error close is in
        /// progress.
        /// </summary>
        private bool _showingLoadTimeoutPrompt;
        /// <summary>
        /// True while EndWithDialogError is closing the dialog; OnFormClosing checks it to skip the
        /// close prompts for that close.
        /// </summary>
        private bool _showingDialogErrorPrompt;

        /// <summary>
        /// Sent to the page as the clientFlowInitiator query value, and decides whether dismissal
        /// is tracked and whether an accepted project is saved and followed by the share message.
        /// </summary>
        private readonly ObCreateWithErixFlowInitiator _flowInitiator;
        /// <summary>
        /// Built once in the constructor, so its "t" timestamp is fixed for this dialog instance;
        /// it is both the page address and the URL the cookies are set for.
        /// </summary>
        private readonly string _erixRemoteUrl;
        /// <summary>
        /// Stamped on the first Load only; while it is still default the abandon prompt skips the
        /// grace period and always asks.
        /// </summary>
        private DateTime _enteredDialogAtUtc;
        private HLabel _titleLabel;
        private HLabel _subtitleLabel;
        /// <summary>
        /// True from generation_started until generation_completed or generation_error;
        /// OnFormClosing uses it to choose the in-progress prompt over the abandon prompt.
        /// </summary>
        private bool _generationInProgress;
        /// <summary>
        /// Prevents OnFormClosing from opening a second close prompt when a close is raised while
        /// one is already showing.
        /// </summary>
        private bool _showingClosePrompt;
        /// <summary>
        /// Holds the completed message so AcceptGeneratedProject can read its payload later,
        /// including when acceptance is deferred behind the close prompt.
        /// </summary>
        private ErixHostMessage _generationCompletedMessage;
        /// <summary>
        /// Set when the user chose to close during generation; a later generation_completed then
        /// discards the project instead of accepting it, and choosing to wait clears it again.
        /// </summary>
        private bool _discardGeneratedProject;
        /// <summary>
        /// True only while the in-progress close prompt is shown modally; the completion and error
        /// handlers then record their outcome instead of acting on it.
        /// </summary>
        private bool _awaitingGenerationCloseDecision;
        /// <summary>
        /// Recorded completion that ProcessDeferredGenerationOutcome replays by accepting the
        /// project once the user has chosen to keep waiting.
        /// </summary>
        private bool _deferredGenerationCompleted;
        /// <summary>
        /// Recorded error text replayed by ProcessDeferredGenerationOutcome; null means no error is
        /// pending.
        /// </summary>
        private string _deferredGenerationErrorMessage;

        /// <summary>
        /// Localized fallback text, looked up on every access; used whenever a generation error
        /// carries no usable message or the result cannot be read.
        /// </summary>
        private static string DefaultGenerationErrorMessage
        {
            get
            {
                return Global.app.Lang.ValueForKey("Erix_AI_CP_Error_Generation");
            }
        }

        /// <summary>
        /// Generic text shown when the attachment picker fails with any exception other than an
        /// IOException.
        /// </summary>
        private static string AttachmentPickerErrorMessage
        {
            get
            {
                return Global.app.Lang.ValueForKey("Erix_AI_CP_Error_AttachmentPicker");
            }
        }

        /// <summary>
        /// Text chosen by GetAttachmentPickerFailureMessage when the picker fails with an
        /// IOException, such as when the selected file cannot be read.
        /// </summary>
        private static string AttachmentPickerFileLockedErrorMessage
        {
            get
            {
                return Global.app.Lang.ValueForKey("Erix_AI_CP_Error_AttachmentPicker_FileLocked");
            }
        }

        /// <summary>
        /// The member name goes into the page URL via ToString, so for example BHomeTab yields
        /// clientFlowInitiator=BHomeTab; renaming a member changes what the page receives.
        /// </summary>
        public enum ObCreateWithErixFlowInitiator
        {
            NotSet = 0,
            Onboarding = 1,
            ErixApp = 2,
            BHomeTab = 3,
            BNewTab = 4
        }

        /// <summary>
        /// Remains NotSet unless the dialog ends with an error or an accepted project;
        /// OnFormClosing treats NotSet as a user close and prompts, and Show reads it after the
        /// dialog returns.
        /// </summary>
        public ObCreateWithErixDialogActions DialogAction { get; private set; }
        /// <summary>
        /// Filled only by AcceptGeneratedProject when the result has a project with tasks; cleared
        /// on generation start, discard and failed acceptance.
        /// </summary>
        public CreateProjectWithErixResultModel CreateProjectResult { get; private set; }
        /// <summary>
        /// EndWithDialogError may set this to null when no text is given; Show falls back to
        /// localized text for both null and empty.
        /// </summary>
        public string ErrorMessage { get; private set; } = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Private, so dialogs are only created through Show; _flowInitiator is assigned before
        /// BuildErixRemoteUrl because that method reads it for the query string.
        /// </summary>
        private ObCreateWithErixWebDialog(ObCreateWithErixFlowInitiator flowInitiator)
        {
            _flowInitiator = flowInitiator;
            _erixRemoteUrl = BuildErixRemoteUrl();
            _loadTimeoutTimer = new System.Windows.Forms.Timer { Interval = LoadTimeoutMs };
            _loadTimeoutTimer.Tick += LoadTimeoutTimer_Tick;
            Load += ObCreateWithErixWebDialog_Load;
            InitDialogSize();
            SetupDialogHeader();
            SetupWindowMessageHandlers();
            ShowOnlyLoading = true;
            Url = _erixRemoteUrl;
        }

        /// <summary>
        /// Merges optional overrides into the default query: a blank key is skipped, a null value
        /// removes that default, and any other value replaces or adds it. For example, overrides
        /// {"debug": null, "lang": "de"} drop debug and append lang=de. The constructor calls it
        /// without overrides.
        /// </summary>
        private string BuildErixRemoteUrl(IDictionary<string, string> urlParameters = null)
        {
            Dictionary<string, string> queryParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                ["noHeader"] = "1",
                ["embedded"] = "1",
                ["hostAppVersion"] = "2",
                ["clientAppName"] = UPSHelper.Instance.Platform,
                ["clientFlowInitiator"] = _flowInitiator.ToString(),
                ["t"] = DateTime.UtcNow.Ticks.ToString()
            };

            // Beta builds add debug=1 here and also switch to the beta path below.
            if (UPSHelper.UseBetaVersion)
            {
                queryParams["debug"] = "1";
            }

            if (urlParameters != null)
            {
                foreach (KeyValuePair<string, string> parameter in urlParameters)
                {
                    if (string.IsNullOrWhiteSpace(parameter.Key))
                    {
                        continue;
                    }

                    if (parameter.Value == null)
                    {
                        queryParams.Remove(parameter.Key);
                        continue;
                    }

                    queryParams[parameter.Key] = parameter.Value;
                }
            }

            // Pairs whose value is blank are dropped, so an empty platform name leaves
            // clientAppName out entirely; keys and values are percent-escaped with
            // Uri.EscapeDataString.
            string queryString = string.Join("&", queryParams
                .Where(p => !string.IsNullOrWhiteSpace(p.Value))
                .Select(p => $"{Uri.EscapeDataString(p.Key)}={Uri.EscapeDataString(p.Value)}"));

            // Assembles an https URL from the fixed host, a path chosen by the beta setting, and
            // the query built above.
            return new UriBuilder(Uri.UriSchemeHttps, "api.assistant-service.example")
            {
                Path = UPSHelper.UseBetaVersion ? "egp-beta/embedded/project-generation/app/" : "egp/embedded/project-generation/app/",
                Query = queryString
            }.Uri.ToString();
        }
        #endregion

        #region Window message handler/registration
        /// <summary>
        /// Both picker request types share one handler, which looks at the incoming message type to
        /// decide which result type to post back.
        /// </summary>
        private void SetupWindowMessageHandlers()
        {
            #region documentation-generation
            RegisterWindowMessageHandler("app_loaded", OnErixMsg_AppLoaded_Async);
            RegisterWindowMessageHandler("generation_started", OnErixMsg_GenerationStarted_Async);
            RegisterWindowMessageHandler("generation_completed", OnErixMsg_GenerationCompleted_Async);
            RegisterWindowMessageHandler("generation_error", OnErixMsg_GenerationError_Async);
            RegisterWindowMessageHandler("project_documentation_picker_requested", OnErixMsg_AttachmentPickerRequested_Async);
            #endregion

            #region template-generation
            RegisterWindowMessageHandler("project_template_picker_requested", OnErixMsg_AttachmentPickerRequested_Async);
            #endregion
        }

        /// <summary>
        /// A later registration for the same type, compared without case, replaces the earlier
        /// handler.
        /// </summary>
        private void RegisterWindowMessageHandler(string messageType, Func<ErixHostMessage, Task> handler)
        {
            _windowMessageHandlers[messageType] = handler;
        }
        #endregion

        #region Startup handling
        /// <summary>
        /// Captures the UI synchronization context and the entry time only if not yet set, so a
        /// repeated Load keeps the first values; then tracks the opening and starts the 30-second
        /// load timer.
        /// </summary>
        private void ObCreateWithErixWebDialog_Load(object sender, EventArgs e)
        {
            if (_webViewMessageSynchronizationContext == null)
            {
                // On the UI thread during Load the current context is normally the WinForms one; a
                // new WindowsFormsSynchronizationContext is created only when none is installed.
                _webViewMessageSynchronizationContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            }

            if (_enteredDialogAtUtc == default)
            {
                _enteredDialogAtUtc = DateTime.UtcNow;
            }

            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.CreateProjectWithErix, "OpenDialog");
            StartLoadTimeout();
        }

        /// <summary>
        /// Adds the email and token cookies for the page URL only when EmailToken is non-null;
        /// otherwise no account cookies are set.
        /// </summary>
        private void SetUpsCookies()
        {
            if (UPSHelper.Instance.EmailToken == null)
            {
                return;
            }

            SetCookie(_erixRemoteUrl, "UPSEmail", UPSHelper.Instance.Email);
            SetCookie(_erixRemoteUrl, "UPSToken", UPSHelper.Instance.Token);
        }

        /// <summary>
        /// Base cookies are applied first, then the account cookies.
        /// </summary>
        protected override void SetCustomCookies()
        {
            base.SetCustomCookies();
            SetUpsCookies();
        }

        /// <summary>
        /// Clears the loaded flag and restarts the timer with Stop then Start, so the full 30
        /// seconds counts from this call.
        /// </summary>
        private void StartLoadTimeout()
        {
            _erixAppLoaded = false;
            _loadTimeoutTimer.Stop();
            _loadTimeoutTimer.Start();
        }

        private void StopLoadTimeout()
        {
            _loadTimeoutTimer.Stop();
        }

        /// <summary>
        /// Stops first so the timer acts as a one-shot; it does nothing if the form is disposed,
        /// the page has loaded, or an error close is already under way. Otherwise it tracks a
        /// TimeoutException and ends the dialog with LoadError.
        /// </summary>
        private void LoadTimeoutTimer_Tick(object sender, EventArgs e)
        {
            _loadTimeoutTimer.Stop();

            if (IsDisposed || _erixAppLoaded || _showingLoadTimeoutPrompt || _showingDialogErrorPrompt)
            {
                return;
            }

            _showingLoadTimeoutPrompt = true;

            try
            {
                Tracking.TrackError(new TimeoutException($"Loading Erix GP timed out after {LoadTimeoutMs / 1000} seconds."));
                EndWithError();
            }
            finally
            {
                _showingLoadTimeoutPrompt = false;
            }
        }

        /// <summary>
        /// Ends the dialog as a load failure; with no text given, Show later displays the localized
        /// load error.
        /// </summary>
        private void EndWithError(string errorMessage = null)
        {
            EndWithDialogError(ObCreateWithErixDialogActions.LoadError, errorMessage);
        }

        /// <summary>
        /// Ends the dialog as a generation failure; with no text given, Show later displays
        /// DefaultGenerationErrorMessage.
        /// </summary>
        private void EndWithGenerationError(string errorMessage = null)
        {
            EndWithDialogError(ObCreateWithErixDialogActions.GenerationError, errorMessage);
        }

        /// <summary>
        /// Records the error and action before Close, so OnFormClosing sees a DialogAction other
        /// than NotSet and the guard flag set, and skips both close prompts. A second call while
        /// closing, or after disposal, is ignored; the load timer is stopped so it cannot fire
        /// later.
        /// </summary>
        private void EndWithDialogError(ObCreateWithErixDialogActions dialogAction, string errorMessage = null)
        {
            if (IsDisposed || _showingDialogErrorPrompt)
            {
                return;
            }

            StopLoadTimeout();
            _showingDialogErrorPrompt = true;

            try
            {
                ErrorMessage = errorMessage;
                DialogAction = dialogAction;

                if (!IsDisposed)
                {
                    Close();
                }
            }
            finally
            {
                _showingDialogErrorPrompt = false;
            }
        }
        #endregion

        #region Dialog size & header setup
        /// <summary>
        /// Starts at 480 by 500 plus the header height, each passed through GetScaledValue, and
        /// clamps the height to the primary screen's working area so the dialog fits on small
        /// displays.
        /// </summary>
        private void InitDialogSize()
        {
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(false);
            SuspendLayout();
            Size = new Size(
                GetScaledValue(480),
                GetScaledValue(500 + HeaderHeight)
            );
            if (Screen.PrimaryScreen.WorkingArea.Height < Height)
            {
                Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            ResumeLayout();
        }

        /// <summary>
        /// Uses the same green for border and header, puts the white close image on it, and adds a
        /// title and subtitle label to topPanel before laying them out.
        /// </summary>
        private void SetupDialogHeader()
        {
            BorderColor = System.Drawing.Color.FromArgb(67, 115, 51);
            HeaderColor = System.Drawing.Color.FromArgb(67, 115, 51);
            CloseButtonImage = HtmlDialogHost.CloseButtonWhiteImage;

            _titleLabel = new HLabel
            {
                LetMouseEventsPassThrough = true,
                Text = "✨ Erix.AI",
                Font = new Font("Arial", 12f, FontStyle.Bold),
                ForeColor = Color.White,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleCenter,
                Anchor = AnchorStyles.Left | AnchorStyles.Right
            };
            topPanel.Controls.Add(_titleLabel);

            _subtitleLabel = new HLabel
            {
                LetMouseEventsPassThrough = true,
                Text = "Your Project Management Assistant",
                ForeColor = Color.White,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleCenter,
                Anchor = AnchorStyles.Left | AnchorStyles.Right
            };
            topPanel.Controls.Add(_subtitleLabel);

            LayoutDialogHeader();
        }

        /// <summary>
        /// Returns early when the labels do not exist yet, because setting Size in InitDialogSize
        /// raises OnResize before SetupDialogHeader has created them.
        /// </summary>
        private void LayoutDialogHeader()
        {
            if (_titleLabel == null || _subtitleLabel == null)
            {
                return;
            }

            int topMargin = GetScaledValue(8);
            int bottomMargin = GetScaledValue(8);
            int gap = GetScaledValue(2);
            int titleHeight = TextRenderer.MeasureText(_titleLabel.Text, _titleLabel.Font).Height + GetScaledValue(2);
            int subtitleHeight = TextRenderer.MeasureText(_subtitleLabel.Text, _subtitleLabel.Font).Height + GetScaledValue(2);
            // The header is the larger of 56 and the stacked content: for instance scaled margins
            // of 8 and 8, a gap of 2, and padded text heights of 21 and 17 add up to 56, so the
            // minimum and the content agree.
            int headerHeight = Math.Max(DefaultHeaderHeight, topMargin + titleHeight + gap + subtitleHeight + bottomMargin);

            // The panel width leaves 2 pixels of border on each side of the form.
            topPanel.Size = new Size(Width - 2 * 2, headerHeight);
            _titleLabel.SetBounds(0, topMargin, topPanel.Width, titleHeight);
            _subtitleLabel.SetBounds(0, _titleLabel.Bottom + gap, topPanel.Width, subtitleHeight);

            // Centers the header buttons vertically; Math.Max keeps the top at 0 when a button is
            // taller than the panel.
            int headerButtonTop = Math.Max(0, (topPanel.Height - BtnClose.Height) / 2);

            BtnBack.Location = new Point(18, headerButtonTop);
            BtnClose.Location = new Point(Width - 2 - 16 - BtnClose.Width, headerButtonTop);
            SignOutBtn.Location = new Point(Width - 2 * 2 - 16 - SignOutBtn.Width - BtnClose.Width, Math.Max(0, (topPanel.Height - SignOutBtn.Height) / 2));

            // The loading panel and its picture box are found by control name; when present the
            // panel fills the area under the header and the picture is centered in it.
            if (topPanel.Parent?.Controls["loadingPanel"] is Panel loadingPanel)
            {
                loadingPanel.Size = new Size(Width - 2 * 2, Height - topPanel.Height - 2 * 1);
                loadingPanel.Location = new Point(2, topPanel.Height);

                if (loadingPanel.Controls["loadingPb"] is PictureBox loadingPictureBox)
                {
                    loadingPictureBox.Location = new Point(loadingPanel.Width / 2 - loadingPictureBox.Width / 2, loadingPanel.Height / 2 - loadingPictureBox.Height / 2);
                }
            }

            // The web view is one pixel taller and starts one pixel higher than the space below
            // the header, so it overlaps the header's bottom edge by one pixel.
            webView.Size = new Size(Width - 2 * 2, Height - topPanel.Height - 2 * 1 + 1);
            webView.Location = new Point(2, topPanel.Height - 1);
        }

        /// <summary>
        /// Re-runs the header and content layout on every resize, including the resize from the
        /// page's preferred size in ApplyAppLoadedPayload.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutDialogHeader();
        }
        #endregion

        #region Responses from Erix App
        /// <summary>
        /// The base runs first; messages for a null event or a disposed or disposing form are
        /// dropped, and calls from a non-UI thread are marshalled with BeginInvoke before dispatch.
        /// </summary>
        protected override void OnWindowMessageReceived(WebViewWindowMessageReceivedEventArgs e)
        {
            base.OnWindowMessageReceived(e);

            if (e == null || IsDisposed || Disposing)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(new Action<object>(DispatchWindowMessageHandler), e);
                return;
            }

            DispatchWindowMessageHandler(e);
        }

        /// <summary>
        /// Posts the handler through the cached context instead of running it inline, so it starts
        /// after the current web view callback has returned; the context is stored for later
        /// messages.
        /// </summary>
        private void DispatchWindowMessageHandler(object state)
        {
            if (state == null || IsDisposed || Disposing)
            {
                return;
            }

            SynchronizationContext context = _webViewMessageSynchronizationContext ?? SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            _webViewMessageSynchronizationContext = context;
            context.Post(ExecuteWindowMessageHandler, state);
        }

        /// <summary>
        /// Starts the async handling without awaiting it; HandleWindowMessageAsync catches and
        /// tracks handler exceptions itself, so none escape into the message loop.
        /// </summary>
        private void ExecuteWindowMessageHandler(object state)
        {
            if (state is not WebViewWindowMessageReceivedEventArgs e || IsDisposed || Disposing)
            {
                return;
            }

            _ = HandleWindowMessageAsync(e);
        }

        /// <summary>
        /// Messages that cannot be parsed, have no type, or have a type without a registered
        /// handler are ignored; a throwing handler is tracked and not rethrown.
        /// </summary>
        private async Task HandleWindowMessageAsync(WebViewWindowMessageReceivedEventArgs e)
        {
            ErixHostMessage message = ParseWindowMessage(e.Message);
            if (message == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(message.Type))
            {
                return;
            }

            if (!_windowMessageHandlers.TryGetValue(message.Type, out Func<ErixHostMessage, Task> handler) || handler == null)
            {
                return;
            }

            try
            {
                await handler(message);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Tries three forms in order. '{"type":"app_loaded","source":"erix-cp-ui"}' is read as an
        /// envelope; '"generation_started"', a JSON string, becomes a message of that type; plain
        /// text such as app_loaded, not starting with '{', becomes a type after trimming. Text
        /// starting with '{' that fits neither form returns null.
        /// </summary>
        private ErixHostMessage ParseWindowMessage(string rawMessage)
        {
            if (string.IsNullOrWhiteSpace(rawMessage))
            {
                return null;
            }

            try
            {
                ErixHostMessage envelope = JsonConvert.DeserializeObject<ErixHostMessage>(rawMessage);
                if (envelope != null && !string.IsNullOrEmpty(envelope.Type))
                {
                    return envelope;
                }
            }
            catch
            {
            }

            try
            {
                string typeOnly = JsonConvert.DeserializeObject<string>(rawMessage);
                if (!string.IsNullOrWhiteSpace(typeOnly))
                {
                    return new ErixHostMessage { Type = typeOnly };
                }
            }
            catch
            {
            }

            if (!rawMessage.TrimStart().StartsWith("{"))
            {
                return new ErixHostMessage { Type = rawMessage.Trim() };
            }

            return null;
        }

        /// <summary>
        /// Applies the preferred size before revealing the page, marks the app as loaded and stops
        /// the timer so the timeout cannot fire, then swaps the loading view for the focused web
        /// view.
        /// </summary>
        private Task OnErixMsg_AppLoaded_Async(ErixHostMessage message)
        {
            ApplyAppLoadedPayload(message);
            _erixAppLoaded = true;
            StopLoadTimeout();

            if (!IsDisposed)
            {
                HideLoading();
                webView.Show();
                webView.Focus();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Resizes only when the payload names a positive width and height; a payload of 600 by 700
        /// becomes GetScaledValue(600) by GetScaledValue(700 plus HeaderHeight), with the height
        /// clamped to the primary working area.
        /// </summary>
        private void ApplyAppLoadedPayload(ErixHostMessage message)
        {
            AppLoadedPayload payload = TryParseAppLoadedPayload(message);
            if (payload?.PreferredWindowSize == null)
            {
                return;
            }

            int preferredWidth = payload.PreferredWindowSize.Width;
            int preferredHeight = payload.PreferredWindowSize.Height;
            if (preferredWidth <= 0 || preferredHeight <= 0)
            {
                return;
            }

            SuspendLayout();
            try
            {
                Size = new Size(GetScaledValue(preferredWidth), GetScaledValue(preferredHeight + HeaderHeight));
                if (Screen.PrimaryScreen.WorkingArea.Height < Height)
                {
                    Height = Screen.PrimaryScreen.WorkingArea.Height;
                }

            }
            finally
            {
                ResumeLayout(performLayout: true);
            }

        }

        /// <summary>
        /// Accepts only messages whose Source equals "erix-cp-ui" ignoring case and which carry a
        /// payload; a payload that fails to convert is tracked and yields null.
        /// </summary>
        private AppLoadedPayload TryParseAppLoadedPayload(ErixHostMessage message)
        {
            try
            {
                if (message == null ||
                    !string.Equals(message.Source, "erix-cp-ui", StringComparison.OrdinalIgnoreCase) ||
                    message.Payload == null)
                {
                    return null;
                }

                return message.Payload.ToObject<AppLoadedPayload>();
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }

            return null;
        }

        /// <summary>
        /// Without a parsed request, a request id and a known result type, nothing is posted back.
        /// Otherwise the picked file, or null for a cancelled pick, is returned with cancelled set
        /// when no file came back. Any exception shows a warning, IOException getting the
        /// file-locked text, and still posts a cancelled result so the page is not left waiting.
        /// </summary>
        private async Task OnErixMsg_AttachmentPickerRequested_Async(ErixHostMessage message)
        {
            AttachmentPickerRequestPayload request = TryParseAttachmentPickerRequest(message);
            string resultMessageType = GetAttachmentPickerResultMessageType(message?.Type);
            if (request == null || string.IsNullOrWhiteSpace(request.RequestId) || string.IsNullOrWhiteSpace(resultMessageType))
            {
                return;
            }

            try
            {
                AttachmentPickerSelectedFile selectedFile = PickAttachmentFile(message.Type, request);
                await PostAttachmentPickerResultAsync(resultMessageType, request.RequestId, selectedFile == null, selectedFile);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
                HMessageBox.Show(this, GetAttachmentPickerFailureMessage(ex), Global.app.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                await PostAttachmentPickerResultAsync(resultMessageType, request.RequestId, cancelled: true, selectedFile: null);
            }
        }

        private static string GetAttachmentPickerFailureMessage(Exception ex)
        {
            if (ex is IOException)
            {
                return AttachmentPickerFileLockedErrorMessage;
            }

            return AttachmentPickerErrorMessage;
        }

        /// <summary>
        /// Resets every trace of an earlier run, so a second generation in the same dialog starts
        /// without a stale result or pending outcome.
        /// </summary>
        private Task OnErixMsg_GenerationStarted_Async(ErixHostMessage message)
        {
            _generationInProgress = true;
            _generationCompletedMessage = null;
            _deferredGenerationCompleted = false;
            _deferredGenerationErrorMessage = null;
            CreateProjectResult = null;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Stores the message, then chooses one path: defer while the in-progress close prompt is
        /// open, discard if the user already chose to close anyway, otherwise accept now.
        /// </summary>
        private Task OnErixMsg_GenerationCompleted_Async(ErixHostMessage message)
        {
            _generationInProgress = false;
            _generationCompletedMessage = message;

            if (_awaitingGenerationCloseDecision)
            {
                _deferredGenerationCompleted = true;
                _deferredGenerationErrorMessage = null;
                return Task.CompletedTask;
            }

            if (_discardGeneratedProject)
            {
                DiscardGeneratedProject();
                return Task.CompletedTask;
            }

            AcceptGeneratedProject();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Clears the stored completion so a later replay cannot accept a stale result, then routes
        /// the extracted text through HandleGenerationError, which may defer it.
        /// </summary>
        private Task OnErixMsg_GenerationError_Async(ErixHostMessage message)
        {
            _generationInProgress = false;
            _generationCompletedMessage = null;
            HandleGenerationError(TryExtractGenerationErrorMessage(message));
            return Task.CompletedTask;
        }

        /// <summary>
        /// payload.result may hold the project either as a JSON string, which is parsed again, or
        /// as a JSON object converted directly; a missing or null result, or a conversion error,
        /// returns false with a null out value.
        /// </summary>
        private bool TryDeserializeCreateProjectResultFromMessage(ErixHostMessage message, out CreateProjectWithErixResultModel createProjectResult)
        {
            createProjectResult = null;

            try
            {
                JToken payloadResult = message?.Payload?["result"];
                if (payloadResult == null || payloadResult.Type == JTokenType.Null)
                {
                    return false;
                }

                if (payloadResult.Type == JTokenType.String)
                {
                    createProjectResult = JsonConvert.DeserializeObject<CreateProjectWithErixResultModel>(payloadResult.ToString());
                }
                else
                {
                    createProjectResult = payloadResult.ToObject<CreateProjectWithErixResultModel>();
                }

                return createProjectResult != null;
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }

            return false;
        }

        /// <summary>
        /// Reads Message from the payload and falls back to the localized default when there is no
        /// payload, the message is blank, or conversion throws, so the caller always gets text.
        /// </summary>
        private string TryExtractGenerationErrorMessage(ErixHostMessage message)
        {
            try
            {
                if (message?.Payload == null)
                {
                    return DefaultGenerationErrorMessage;
                }

                CreateProjectWithErixGenerationErrorPayload errorPayload;
                if (message.Payload.Type == JTokenType.String)
                {
                    errorPayload = JsonConvert.DeserializeObject<CreateProjectWithErixGenerationErrorPayload>(message.Payload.ToString());
                }
                else
                {
                    errorPayload = message.Payload.ToObject<CreateProjectWithErixGenerationErrorPayload>();
                }

                return string.IsNullOrWhiteSpace(errorPayload?.Message)
                    ? DefaultGenerationErrorMessage
                    : errorPayload.Message;
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }

            return DefaultGenerationErrorMessage;
        }

        /// <summary>
        /// Blank input becomes the default text. Any deferred completion is cancelled because the
        /// error replaces it; while the close prompt is open the error is only stored, otherwise
        /// the dialog ends with GenerationError.
        /// </summary>
        private void HandleGenerationError(string errorMessage)
        {
            string errorToPresent = string.IsNullOrWhiteSpace(errorMessage)
                ? DefaultGenerationErrorMessage
                : errorMessage;

            _deferredGenerationCompleted = false;

            if (_awaitingGenerationCloseDecision)
            {
                _deferredGenerationErrorMessage = errorToPresent;
                return;
            }

            _deferredGenerationErrorMessage = null;
            EndWithGenerationError(errorToPresent);
        }

        /// <summary>
        /// Same source and payload checks as TryParseAppLoadedPayload; a conversion failure is
        /// tracked and returns null.
        /// </summary>
        private AttachmentPickerRequestPayload TryParseAttachmentPickerRequest(ErixHostMessage message)
        {
            try
            {
                if (message == null ||
                    !string.Equals(message.Source, "erix-cp-ui", StringComparison.OrdinalIgnoreCase) ||
                    message.Payload == null)
                {
                    return null;
                }

                return message.Payload.ToObject<AttachmentPickerRequestPayload>();
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }

            return null;
        }

        /// <summary>
        /// Throws InvalidOperationException for unsupported options or a multi-file request, which
        /// the caller turns into a warning and a cancelled result. Returns null for a cancelled
        /// dialog, a blank name, a missing file, a wrong extension or an oversized file, showing a
        /// message for the last two. The extension is checked again because the filter also offers
        /// all files.
        /// </summary>
        private AttachmentPickerSelectedFile PickAttachmentFile(string requestMessageType, AttachmentPickerRequestPayload request)
        {
            AttachmentPickerDialogOptions options = ResolveAttachmentPickerOptions(requestMessageType, request);
            if (options == null)
            {
                throw new InvalidOperationException("Unsupported attachment picker request.");
            }

            if (request.Multiple)
            {
                throw new InvalidOperationException("Multiple attachment selection is not supported.");
            }

            using OpenFileDialog fileDialog = new OpenFileDialog
            {
                Title = options.Title,
                Filter = options.Filter,
                DefaultExt = options.DefaultExtension.TrimStart('.'),
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false
            };

            if (fileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(fileDialog.FileName))
            {
                return null;
            }

            FileInfo fileInfo = new FileInfo(fileDialog.FileName);
            if (!fileInfo.Exists)
            {
                return null;
            }

            string selectedExtension = Path.GetExtension(fileInfo.Name);
            if (!options.AllowedExtensions.Any(extension => string.Equals(extension, selectedExtension, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(
                    this,
                    $"Only {options.AllowedFileTypeDescription} files are allowed.",
                    Global.app.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return null;
            }

            // A missing limit means 10 MB, and zero or negative limits are also forced to 10 MB.
            int maxFileSizeMb = request.MaxFileSizeMb.GetValueOrDefault(10);
            if (maxFileSizeMb <= 0)
            {
                maxFileSizeMb = 10;
            }

            // The 1024L factors keep the arithmetic in long; a limit of 5 MB gives 5,242,880
            // bytes, so a 6,000,000-byte file is rejected.
            long maxFileSizeBytes = maxFileSizeMb * 1024L * 1024L;
            if (fileInfo.Length > maxFileSizeBytes)
            {
                MessageBox.Show(
                    this,
                    $"The selected file exceeds the maximum allowed size of {maxFileSizeMb} MB.",
                    Global.app.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return null;
            }

            // LastModified is the last write time in Unix milliseconds, and the whole file is read
            // into memory and base64-encoded for the result message.
            return new AttachmentPickerSelectedFile
            {
                Name = fileInfo.Name,
                MimeType = ResolveSelectedMimeType(request, selectedExtension),
                LastModified = new DateTimeOffset(fileInfo.LastWriteTimeUtc).ToUnixTimeMilliseconds(),
                Base64Content = Convert.ToBase64String(File.ReadAllBytes(fileInfo.FullName))
            };
        }

        /// <summary>
        /// Returns the .pdf/.mpp options when the request type is one of the two picker types or
        /// accept is exactly ".pdf" or ".mpp"; otherwise null. Because the handler bails out unless
        /// a result type was found, which happens only for the two picker types, the type test
        /// decides in practice.
        /// </summary>
        private AttachmentPickerDialogOptions ResolveAttachmentPickerOptions(string requestMessageType, AttachmentPickerRequestPayload request)
        {
            if (request == null)
            {
                return null;
            }

            string accept = (request.Accept ?? string.Empty).Trim();

            if (string.Equals(requestMessageType, "project_documentation_picker_requested", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(requestMessageType, "project_template_picker_requested", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(accept, ".pdf", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(accept, ".mpp", StringComparison.OrdinalIgnoreCase))
            {
                return new AttachmentPickerDialogOptions
                {
                    Title = "Select File",
                    Filter = "Supported files (*.pdf;*.mpp)|*.pdf;*.mpp|PDF files (*.pdf)|*.pdf|Microsoft Project files (*.mpp)|*.mpp|All files (*.*)|*.*",
                    DefaultExtension = ".pdf",
                    MimeType = null,
                    AllowedExtensions = new List<string>
                    {
                        ".pdf",
                        ".mpp"
                    },
                    AllowedFileTypeDescription = "PDF (.pdf) or Microsoft Project (.mpp)"
                };
            }

            return null;
        }

        /// <summary>
        /// .mpp files get the project MIME type and every other extension gets application/pdf,
        /// each possibly replaced by the requester's own spelling.
        /// </summary>
        private string ResolveSelectedMimeType(AttachmentPickerRequestPayload request, string selectedExtension)
        {
            if (string.Equals(selectedExtension, ".mpp", StringComparison.OrdinalIgnoreCase))
            {
                return GetPreferredMimeType(request, "application/vnd.ms-project", "application/vnd.ms-project");
            }

            return GetPreferredMimeType(request, "application/pdf", "application/pdf");
        }

        /// <summary>
        /// Picks the first non-blank preferred MIME type that equals the expected one ignoring
        /// case, otherwise the fallback. Since both callers pass the same value twice,
        /// PreferredMimeTypes ["APPLICATION/PDF"] yields "APPLICATION/PDF" for a PDF, and an empty
        /// or non-matching list yields "application/pdf".
        /// </summary>
        private string GetPreferredMimeType(AttachmentPickerRequestPayload request, string fallbackMimeType, string expectedMimeType)
        {
            string mimeType = request?.PreferredMimeTypes?.FirstOrDefault(mimeType =>
                !string.IsNullOrWhiteSpace(mimeType) &&
                (string.IsNullOrWhiteSpace(expectedMimeType) || string.Equals(mimeType, expectedMimeType, StringComparison.OrdinalIgnoreCase)));

            if (!string.IsNullOrWhiteSpace(mimeType))
            {
                return mimeType;
            }

            return fallbackMimeType;
        }

        /// <summary>
        /// Maps each request type to the type the page expects in reply; an unknown type returns
        /// null, which makes the picker handler stop without replying.
        /// </summary>
        private string GetAttachmentPickerResultMessageType(string requestMessageType)
        {
            if (string.Equals(requestMessageType, "project_documentation_picker_requested", StringComparison.OrdinalIgnoreCase))
            {
                return "project_documentation_picker_result";
            }

            if (string.Equals(requestMessageType, "project_template_picker_requested", StringComparison.OrdinalIgnoreCase))
            {
                return "project_template_picker_result";
            }

            return null;
        }

        /// <summary>
        /// Skipped after disposal or without a result type or request id. Null members are left out
        /// of the payload by their JsonProperty settings.
        /// </summary>
        private async Task PostAttachmentPickerResultAsync(string resultMessageType, string requestId, bool? cancelled, AttachmentPickerSelectedFile selectedFile, string error = null)
        {
            if (IsDisposed || string.IsNullOrWhiteSpace(resultMessageType) || string.IsNullOrWhiteSpace(requestId))
            {
                return;
            }

            AttachmentPickerResultPayload resultPayload = new AttachmentPickerResultPayload
            {
                RequestId = requestId,
                Cancelled = cancelled,
                File = selectedFile,
                Error = error
            };

            // Serializes twice: the inner call produces the message JSON, and the outer call wraps
            // it as a quoted, escaped JSON string, for example
            // "{\"source\":\"erix-host-app\",...}", which is a valid script literal that
            // JSON.parse turns back into the object.
            string resultMessageJson = JsonConvert.SerializeObject(
                JsonConvert.SerializeObject(
                    new
                    {
                        source = "erix-host-app",
                        type = resultMessageType,
                        payload = resultPayload
                    })
                );

            // Prefers the page's ERIX_CP_UI_HOST.receiveMessage when it exists and falls back to
            // window.postMessage; delivery errors are only logged to the page console.
            await ExecuteJS(@"
                (function() {
                    try {
                        var rawMessage = " + resultMessageJson + @";
                        var message = JSON.parse(rawMessage);

                        if (window.ERIX_CP_UI_HOST && typeof window.ERIX_CP_UI_HOST.receiveMessage === 'function') {
                            window.ERIX_CP_UI_HOST.receiveMessage(message);
                            return;
                        }

                        if (typeof window.postMessage === 'function') {
                            window.postMessage(message, '*');
                        }
                    } catch (error) {
                        console.error('[Native App] Failed to deliver attachment picker result.', error);
                    }
                })();");
        }

        protected override void OnClosePressed()
        {
            base.OnClosePressed();
        }

        /// <summary>
        /// A close with no decided action and no prompt already open asks the user, choosing the
        /// in-progress prompt while generation runs and the abandon prompt otherwise; declining
        /// cancels the close. The guard flag stops a nested close from prompting again.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e == null)
            {
                base.OnFormClosing(e);
                return;
            }

            if (DialogAction == ObCreateWithErixDialogActions.NotSet && !_showingClosePrompt && !_showingDialogErrorPrompt)
            {
                _showingClosePrompt = true;
                bool shouldCloseWindow;

                try
                {
                    shouldCloseWindow = _generationInProgress
                        ? ShowGenerationInProgressClosePrompt()
                        : ShowAbandonFlowClosePrompt();

                    if (!shouldCloseWindow)
                    {
                        e.Cancel = true;
                    }
                }
                finally
                {
                    _showingClosePrompt = false;
                }

                // When the user chooses to keep waiting, a completion or error that arrived while
                // the prompt was modal was only recorded, and is applied once this cancelled close
                // has returned instead of being lost.
                if (!shouldCloseWindow)
                {
                    // While generation is still running nothing was recorded, so the replay is
                    // only queued when generation has already finished.
                    if (!_generationInProgress)
                    {
                        BeginInvoke(new Action(ProcessDeferredGenerationOutcome));
                    }

                    return;
                }
            }

            // Dismissal is tracked only for onboarding and only when the close goes through
            // without a decided action, which includes choosing to close anyway during generation.
            if (!e.Cancel && DialogAction == ObCreateWithErixDialogActions.NotSet && _flowInitiator == ObCreateWithErixFlowInitiator.Onboarding)
            {
                UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.CreateProjectWithErix, "DismissDialog");
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// Treats an unreadable result, or a result without a project or without tasks, as a
        /// generation error. On success it records the result and AcceptProject; setting
        /// DialogResult on the modal form closes it, and OnFormClosing then skips the prompts
        /// because the action is set.
        /// </summary>
        private void AcceptGeneratedProject()
        {
            if (!TryDeserializeCreateProjectResultFromMessage(_generationCompletedMessage, out CreateProjectWithErixResultModel createProjectResult))
            {
                CreateProjectResult = null;
                HandleGenerationError(DefaultGenerationErrorMessage);
                return;
            }

            if (createProjectResult.Project == null || !createProjectResult.Project.Tasks.Any())
            {
                CreateProjectResult = null;
                HandleGenerationError(DefaultGenerationErrorMessage);
                return;
            }

            CreateProjectResult = createProjectResult;
            DialogAction = ObCreateWithErixDialogActions.AcceptProject;

            if (!IsDisposed)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Marks the run as discarded so a completion that still arrives is discarded too, clears
        /// every stored outcome, downgrades an AcceptProject action to NotSet so Show builds
        /// nothing, and closes the modal form with Cancel.
        /// </summary>
        private void DiscardGeneratedProject()
        {
            _discardGeneratedProject = true;
            _generationCompletedMessage = null;
            _deferredGenerationCompleted = false;
            _deferredGenerationErrorMessage = null;
            CreateProjectResult = null;

            if (DialogAction == ObCreateWithErixDialogActions.AcceptProject)
            {
                DialogAction = ObCreateWithErixDialogActions.NotSet;
            }

            if (!IsDisposed)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// The deferral flag is set around the modal prompt because handlers posted while it is
        /// open can run in its message loop; it is cleared in finally even if showing throws.
        /// Closing anyway discards the project; waiting, or dismissing the prompt without a choice,
        /// keeps shouldCloseAnyway false and clears the discard flag.
        /// </summary>
        private bool ShowGenerationInProgressClosePrompt()
        {
            bool shouldCloseAnyway = false;

            _awaitingGenerationCloseDecision = true;
            try
            {
                using (CustomMessageBoxWithTwoButtons dialog = new CustomMessageBoxWithTwoButtons(
                    Global.app.Lang.ValueForKey("Erix_AI_CP_CloseWhileGenerating_Message"),
                    string.Empty,
                    Global.app.Lang.ValueForKey("Erix_AI_CP_CloseWhileGenerating_CloseAnyway"),
                    Global.app.Lang.ValueForKey("Erix_AI_CP_CloseWhileGenerating_Wait"),
                    () => shouldCloseAnyway = true,
                    () => shouldCloseAnyway = false))
                {
                    dialog.ShowDialog(this);
                }
            }
            finally
            {
                _awaitingGenerationCloseDecision = false;
            }

            if (shouldCloseAnyway)
            {
                DiscardGeneratedProject();
            }
            else
            {
                _discardGeneratedProject = false;
            }

            return shouldCloseAnyway;
        }

        /// <summary>
        /// Inside the two-minute grace period the close is allowed without a prompt; after it, or
        /// before any Load, only Yes closes.
        /// </summary>
        private bool ShowAbandonFlowClosePrompt()
        {
            if (_enteredDialogAtUtc != default && DateTime.UtcNow - _enteredDialogAtUtc < AbandonFlowClosePromptDelay)
            {
                return true;
            }

            return HMessageBox.Show(
                this,
                Global.app.Lang.ValueForKey("Erix_AI_CP_CloseBeforeFinish_Message"),
                Global.app.ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning
            ) == DialogResult.Yes;
        }

        /// <summary>
        /// Completion takes precedence over an error, and each flag is cleared before acting, so a
        /// second call does nothing. The handlers clear one when setting the other, so normally at
        /// most one is pending.
        /// </summary>
        private void ProcessDeferredGenerationOutcome()
        {
            if (_deferredGenerationCompleted)
            {
                _deferredGenerationCompleted = false;
                AcceptGeneratedProject();
                return;
            }

            if (_deferredGenerationErrorMessage != null)
            {
                string errorMessage = _deferredGenerationErrorMessage;
                _deferredGenerationErrorMessage = null;
                HandleGenerationError(errorMessage);
            }
        }
        #endregion

        #region Support
        protected override bool IsAllowedUrl(Uri url)
        {
            return true;
        }

        /// <summary>
        /// A failed navigation ends the dialog with LoadError. Otherwise it installs
        /// HostApp.postMessage, which forwards to chrome.webview.postMessage when present, and a
        /// default ERIX_CP_UI_HOST.receiveMessage that parses string messages and re-dispatches
        /// them as a window message event; a receiver the page already defined is kept. Script
        /// failures are only tracked.
        /// </summary>
        protected override async void OnPageLoaded(Uri url, WebViewDocumentCompletedEventArgs e)
        {
            base.OnPageLoaded(url, e);

            if (e != null && !e.IsSuccess)
            {
                EndWithError();
                return;
            }

            try
            {
                await ExecuteJS(@"
                    (function() {
                        console.log('[Native App] Installing window.HostApp interface.');

                        window.HostApp = window.HostApp || {};
                        window.HostApp.postMessage = function(message) {
                            if (window.chrome && window.chrome.webview && typeof window.chrome.webview.postMessage === 'function') {
                                window.chrome.webview.postMessage(message);
                            }
                        };

                        // Required for Erix to send messages to the host app, 
                        // since postMessage may not be supported in 
                        // all environments / webview controls that host the Erix UI.
                        window.ERIX_CP_UI_HOST = window.ERIX_CP_UI_HOST || {};
                        window.ERIX_CP_UI_HOST.receiveMessage = window.ERIX_CP_UI_HOST.receiveMessage || function(message) {
                            var normalizedMessage = message;

                            if (typeof normalizedMessage === 'string') {
                                try {
                                    normalizedMessage = JSON.parse(normalizedMessage);
                                } catch (error) {
                                }
                            }

                            if (typeof window.dispatchEvent === 'function' && typeof MessageEvent === 'function') {
                                window.dispatchEvent(new MessageEvent('message', {
                                    data: normalizedMessage
                                }));
                            }
                        };

                        console.log('[Native App] Installed window.HostApp interface.');
                    })();
                ");
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// The timer is stopped, unhooked and disposed before the base dispose, so a pending tick
        /// cannot reach the disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _loadTimeoutTimer != null)
            {
                _loadTimeoutTimer.Stop();
                _loadTimeoutTimer.Tick -= LoadTimeoutTimer_Tick;
                _loadTimeoutTimer.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The only way the dialog is created. The action, result and message are copied before the
        /// using block disposes the dialog; then a load or generation error shows an error box over
        /// the owner, or the application window when the owner is null, and an accepted project is
        /// built and the assistant shown. Any exception is tracked and not rethrown.
        /// </summary>
        public static void Show(IWin32Window owner, ObCreateWithErixFlowInitiator flowInitiator)
        {
            try
            {
                // Dialog actions
                ObCreateWithErixDialogActions errorAction = ObCreateWithErixDialogActions.NotSet;
                CreateProjectWithErixResultModel createProjectResult = null;
                string errorMessage = null;

                using (ObCreateWithErixWebDialog webDialog = new ObCreateWithErixWebDialog(flowInitiator))
                {
                    webDialog.ShowDialog(owner);
                    errorAction = webDialog.DialogAction;
                    createProjectResult = webDialog.CreateProjectResult;
                    errorMessage = webDialog.ErrorMessage;
                }

                if (errorAction == ObCreateWithErixDialogActions.LoadError)
                {
                    MessageBox.Show(
                        owner ?? Global.app,
                        string.IsNullOrEmpty(errorMessage)
                            ? Global.app.Lang.ValueForKey("Erix_AI_CP_Error_LoadUrl")
                            : errorMessage,
                        Global.app.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    return;
                }

                if (errorAction == ObCreateWithErixDialogActions.GenerationError)
                {
                    MessageBox.Show(
                        owner ?? Global.app,
                        string.IsNullOrEmpty(errorMessage)
                            ? DefaultGenerationErrorMessage
                            : errorMessage,
                        Global.app.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    return;
                }

                if (errorAction == ObCreateWithErixDialogActions.AcceptProject)
                {
                    AcceptProjectWithErixResult(createProjectResult, flowInitiator);
                    Global.app.ShowErixAssistantAfterCreateWithErix("Your project is ready! How would you like to proceed?", flowInitiator == ObCreateWithErixFlowInitiator.Onboarding ? true : false);
                }

            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// A null result does nothing. A current file with more than one task is replaced by a new
        /// waterfall file first, so a file with zero or one task is built into directly. For
        /// onboarding the project is saved as a new cloud document named from its title, such as
        /// "Launch.mpp"; beta builds insert the current ticks after an underscore so repeated runs
        /// get distinct names.
        /// </summary>
        private static void AcceptProjectWithErixResult(CreateProjectWithErixResultModel result, ObCreateWithErixFlowInitiator flowInitiator)
        {
            try
            {
                if (result == null)
                {
                    return;
                }

                if (Global.app.mFile.AllTasks.Count > 1)
                {
                    Global.app.FileNew(ValdeTra.Mpp.MPPFile.AgileMethodologies.Waterfall);
                }

                Global.app.mFile.BuildFromCreateWithErixProject(result);
                Global.app.activeView.RefreshScreen(true ,false);

                if (flowInitiator == ObCreateWithErixFlowInitiator.Onboarding)
                {
                    string fileName = UPSHelper.UseBetaVersion
                        ? $"{result.Project.Title}_{DateTime.Now.Ticks}.mpp"
                        : result.Project.Title + ".mpp";

                    Tracking.TrackEvent(Tracking.TrackedEvents.AI_Project_BeginningOfOnboarding);
                    Global.app.SaveCloudNewDocument("drive365", fileName);

                    ObShareYourProjectInAppMessage.ShowAfter(ObShareYourProjectInAppMessage.ShowDelay);
                }

            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }
        #endregion

        #region Models
        /// <summary>
        /// Envelope parsed from every page message; Type selects the handler, Source is checked
        /// before reading Payload, and Payload is read as a JSON object.
        /// </summary>
        private sealed class ErixHostMessage
        {
            public string Source { get; set; }
            public string Type { get; set; }
            public JObject Payload { get; set; }
            public string Timestamp { get; set; }
        }

        /// <summary>
        /// Error payload of generation_error; only Message is read.
        /// </summary>
        private sealed class CreateProjectWithErixGenerationErrorPayload
        {
            public string Message { get; set; }
        }

        /// <summary>
        /// Payload of app_loaded; only PreferredWindowSize is read, in unscaled pixels.
        /// </summary>
        private sealed class AppLoadedPayload
        {
            public string Pathname { get; set; }
            public PreferredWindowSizePayload PreferredWindowSize { get; set; }
        }

        private sealed class PreferredWindowSizePayload
        {
            public int Width { get; set; }
            public int Height { get; set; }
        }

        /// <summary>
        /// Picker request from the page; RequestId is echoed in the reply, MaxFileSizeMb defaults
        /// to 10 when missing or not positive, and Multiple set to true makes the pick fail.
        /// </summary>
        private sealed class AttachmentPickerRequestPayload
        {
            public string RequestId { get; set; }
            public string Accept { get; set; }
            public List<string> PreferredMimeTypes { get; set; }
            public int? MaxFileSizeMb { get; set; }
            public bool Multiple { get; set; }
        }

        /// <summary>
        /// Settings for the open-file dialog and the extension check; AllowedExtensions are
        /// compared including the leading dot.
        /// </summary>
        private sealed class AttachmentPickerDialogOptions
        {
            public string Title { get; set; }
            public string Filter { get; set; }
            public string DefaultExtension { get; set; }
            public string MimeType { get; set; }
            public List<string> AllowedExtensions { get; set; }
            public string AllowedFileTypeDescription { get; set; }
        }

        /// <summary>
        /// Picked file as sent to the page, with camel-case JSON names and the content as base64.
        /// </summary>
        private sealed class AttachmentPickerSelectedFile
        {
            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("mimeType")]
            public string MimeType { get; set; }

            [JsonProperty("lastModified")]
            public long LastModified { get; set; }

            [JsonProperty("base64Content")]
            public string Base64Content { get; set; }
        }

        /// <summary>
        /// Reply to a picker request; null Cancelled, File and Error are omitted from the JSON, so
        /// a successful pick carries cancelled false and a file.
        /// </summary>
        private sealed class AttachmentPickerResultPayload
        {
            [JsonProperty("requestId")]
            public string RequestId { get; set; }

            [JsonProperty("cancelled", NullValueHandling = NullValueHandling.Ignore)]
            public bool? Cancelled { get; set; }

            [JsonProperty("file", NullValueHandling = NullValueHandling.Ignore)]
            public AttachmentPickerSelectedFile File { get; set; }

            [JsonProperty("error", NullValueHandling = NullValueHandling.Ignore)]
            public string Error { get; set; }
        }
        #endregion
    }
}
