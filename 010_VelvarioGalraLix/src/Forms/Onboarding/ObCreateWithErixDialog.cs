/*
 * Runs an HTML-hosted onboarding dialog in which the page collects a project name, description and
 * start date, the code asks a generation client to build a project from them, and the user then
 * accepts it, regenerates, starts blank or skips. The constructor maps page element ids to click
 * handlers. Generation reads the inputs back through script calls, validates them, counts the
 * attempt, calls the client and pushes the result into the page. Accepting reads the page's
 * current project data as JSON into CreateProjectResult, and the chosen outcome is exposed through
 * DialogAction after the dialog closes. Script failures are caught and tracked rather than allowed
 * to escape.
 */
using Velvario.GalraLix.Controls.WebView;
using Velvario.GalraLix.Controls.WebView.EventArguments;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Forms.Onboarding;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using UPSClient_PCL.src;
using UPSClient_PCL.src.Models.API;
using UPSClient_PCL.src.Models.Onboarding;

namespace Velvario.GalraLix.src.Forms.Onboarding
{
    public sealed class ObCreateWithErixDialog : HtmlDialogHost
    {
        /// <summary>
        /// Set only by the accept, blank-project and skip handlers. Closing through the header
        /// close button leaves it at its default value.
        /// </summary>
        public ObCreateWithErixDialogActions DialogAction { get; private set; }
        /// <summary>
        /// Filled only when the user accepts, and null if reading the page data fails.
        /// </summary>
        public CreateProjectWithErixResultModel CreateProjectResult { get; private set; }

        /// <summary>
        /// Counts generation starts. It is incremented in OnStartGenerateProject only after the
        /// name and description have passed validation, so a click rejected for a missing field
        /// does not count.
        /// </summary>
        private int _attempts;
        /// <summary>
        /// Once three generations have started, _attempts is 3, so the next regenerate click closes
        /// the dialog with CreateBlankProject instead of regenerating.
        /// </summary>
        private const int _maxAttempts = 3;

        private ObCreateWithErixDialog()
        {
            Load += ObCreateWithErixDialog_Load;
            InitDialogSize();
            SetupDialogHeader();
            SetupHtmlClickEventHandlers();

            Html = ReadHtmlFromVelvarioLocalDialogs("Onboarding.CreateWithErix.html");
        }

        private void ObCreateWithErixDialog_Load(object sender, EventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.CreateWithErix, "OpenDialog", null);
        }

        private void InitDialogSize()
        {
            ScalingFactor = Global.app.ScalingFactor;
            SetScrollBars(true);

            SuspendLayout();
            // The height includes the header, then is clamped to the primary screen's working
            // area; the scroll bars enabled above let the page content scroll when clamped.
            Size = new Size(GetScaledValue(470), GetScaledValue(500 + HeaderHeight));
            if (Screen.PrimaryScreen.WorkingArea.Height < Height) Height = Screen.PrimaryScreen.WorkingArea.Height;

            ResumeLayout();
        }

        private void SetupDialogHeader()
        {
            BorderColor = Color.FromArgb(67, 115, 51);
            HeaderColor = Color.FromArgb(67, 115, 51);
            CloseButtonImage = CloseButtonWhiteImage;

            // Both labels pass mouse events through and are anchored left and right, so they
            // stretch with the header panel's width.
            var lblTitle = new HLabel()
            {
                LetMouseEventsPassThrough = true,
                Text = "✨ Erix.AI",
                Font = new Font("Arial", 12f, FontStyle.Bold),
                ForeColor = Color.White,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleCenter,
                Size = new Size(topPanel.Width, 15),
                Location = new Point(0, 14),
                Anchor = (AnchorStyles.Left | AnchorStyles.Right)
            };
            topPanel.Controls.Add(lblTitle);

            var lblSubtitle = new HLabel()
            {
                LetMouseEventsPassThrough = true,
                Text = "Your Project Management Assistant",
                ForeColor = Color.White,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleCenter,
                Size = new Size(topPanel.Width, 12),
                Location = new Point(0, 32),
                Anchor = (AnchorStyles.Left | AnchorStyles.Right)
            };
            topPanel.Controls.Add(lblSubtitle);
        }

        private void SetupHtmlClickEventHandlers()
        {
            // The dictionary keys must match element ids in the loaded page for clicks to reach
            // these handlers.
            var handler = new WebViewClickEventHandler(OnClickGenerateProject);
            ClickHandlersById.Add("btn-generate-project", handler);
            var handlerRegen = new WebViewClickEventHandler(OnClickRegenerateProject);
            ClickHandlersById.Add("btn-regenerate-project", handlerRegen);
            var handlerAccept = new WebViewClickEventHandler(OnClickAcceptProject);
            ClickHandlersById.Add("btn-accept-project", handlerAccept);
            var handlerSkip = new WebViewClickEventHandler(OnClickSkip);
            ClickHandlersById.Add("btn-skip", handlerSkip);
        }

        private async void OnClickGenerateProject(object sender, WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.CreateWithErix, "ClickGenerateProject", null);

            // Errors from a previous attempt are cleared before new validation may set fresh ones.
            await Erix_ClearErrors();

            var projectModel = await CreateProjectWithErix();
            // The request is awaited, so the dialog may have been closed and disposed in the
            // meantime; the result is pushed to the page only if there is one and the dialog still
            // exists.
            if (projectModel != null && !IsDisposed)
            {
                await Erix_OnGenerateProjectDone(projectModel);
            }
        }

        private async void OnClickRegenerateProject(object sender, WebViewClickEventArgs e)
        {
            // Checked before tracking, so a click past the limit is recorded as CreateBlankProject
            // and not as a regenerate.
            if (_attempts >= _maxAttempts)
            {
                OnClickCreateBlankProject(sender, e);
                return;
            }

            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.CreateWithErix, "ClickRegenerateProject", null);

            // This only tells the page that regenerate was clicked; no request is made here, and
            // _attempts is not changed.
            await Erix_OnClickRegenerateProject();
        }

        private async Task Erix_OnClickRegenerateProject()
        {
            try
            {
                await CallJavascriptFunction("OnClickRegenerateProject");
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        private async Task Erix_OnGenerateProjectDone(CreateProjectWithErixResultModel projectModel)
        {
            try
            {
                await CallJavascriptFunction("OnGenerateProjectDone", projectModel);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        private async Task OnStartGenerateProject()
        {
            try
            {
                // Incremented before the script call, so the attempt counts even if notifying the
                // page fails.
                _attempts++;
                await CallJavascriptFunction("OnStartGenerateProject");
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Returns null on a missing field, on any failure, or when there is nothing to show; the
        /// caller treats null as "nothing to display". Fields are checked in order and the first
        /// missing one stops the flow with its own error.
        /// </summary>
        private async Task<CreateProjectWithErixResultModel> CreateProjectWithErix()
        {
            try
            {
                // The client is disposed when the block ends, after the generation request has
                // completed or thrown.
                using (var createProjectWithErixClient = new CreateProjectWithErixClient(UPSHelper.Instance))
                {
                    var projectName = await CallJavascriptFunctionReturn("GetProjectNameInputValue");
                    if (string.IsNullOrEmpty(projectName))
                    {
                        await Erix_SetProjectNameError("Please provide a project name.");
                        return null;
                    }

                    var projectDescription = await CallJavascriptFunctionReturn("GetProjectDescriptionInputValue");
                    if (string.IsNullOrEmpty(projectDescription))
                    {
                        await Erix_SetProjectDescriptionError("Please provide a brief project description.");
                        return null;
                    }

                    DateTime projectStart;
                    var dateAsString = await CallJavascriptFunctionReturn("GetProjectStartInputValue");

                    // An empty or unparseable date makes TryParse return false, so "" falls back
                    // to today's date with no time part.
                    var parsedDate = DateTime.TryParse(dateAsString, out projectStart);

                    if (!parsedDate)
                    {
                        projectStart = DateTime.Now.Date;
                    }

                    // The page is notified and the attempt counted only after validation, just
                    // before the awaited request.
                    await OnStartGenerateProject();
                    var projectResult = await createProjectWithErixClient.GenerateProjectAsync(projectName, projectStart, projectDescription);
                    return projectResult;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the generation client, shows a generic message
                // in the page, is tracked, and leads to the null return below.
                await Erix_ReplyWithError("There was an error. Please try again.");
                Tracking.TrackError(ex);
            }
            return null;
        }

        private async Task Erix_SetProjectNameError(string errorMessage)
        {
            try
            {
                await CallJavascriptFunction("OnProjectNameError", errorMessage);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        private async Task Erix_SetProjectDescriptionError(string errorMessage)
        {
            try
            {
                await CallJavascriptFunction("OnProjectDescriptionError", errorMessage);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        private async Task Erix_ReplyWithError(string errorMessage)
        {
            try
            {
                await CallJavascriptFunction("ErixReplyWithError", errorMessage);
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        private async Task Erix_ClearErrors()
        {
            try
            {
                await CallJavascriptFunction("ClearErrors");
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
        }

        /// <summary>
        /// Takes the project from the page's current data rather than from the model returned by
        /// generation, and returns whether deserialization succeeded.
        /// </summary>
        private async Task<bool> ExtractCreateProjectResultFromWeb()
        {
            try
            {
                var currentProjectResult = await CallJavascriptFunctionReturn("GetCurrentProjectData");

                var jsonObject = JsonConvert.DeserializeObject<CreateProjectWithErixResultModel>(currentProjectResult);

                CreateProjectResult = jsonObject;
                return true;
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
            // Reached only from the catch, so a failed read clears any earlier result.
            CreateProjectResult = null;
            return false;
        }

        private async void OnClickAcceptProject(object sender, WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.CreateWithErix, "AcceptProjectFromErix", null);
            // The dialog closes with AcceptProject even if extraction failed, so a caller may see
            // AcceptProject with a null CreateProjectResult.
            await ExtractCreateProjectResultFromWeb();
            DialogAction = ObCreateWithErixDialogActions.AcceptProject;
            Close();
        }

        private void OnClickCreateBlankProject(object sender, WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.CreateWithErix, "CreateBlankProject", null);

            DialogAction = ObCreateWithErixDialogActions.CreateBlankProject;
            Close();
        }

        private void OnClickSkip(object sender, WebViewClickEventArgs e)
        {
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.CreateWithErix, "ClickSkip", null);

            DialogAction = ObCreateWithErixDialogActions.Skip;
            Close();
        }

        /// <summary>
        /// Base handling runs first, then the dismissal is tracked; DialogAction is not set on this
        /// path.
        /// </summary>
        protected override void OnClosePressed()
        {
            base.OnClosePressed();
            UPSHelper.Instance.TrackingClient.TrackOnboardingEvent(OnboardingSteps.CreateWithErix, "DismissDialog", null);
        }

        protected override bool IsAllowedUrl(Uri url)
        {
            return true;
        }
    }
}
