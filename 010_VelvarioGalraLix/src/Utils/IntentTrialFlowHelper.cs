/*
 * Picks whether the app runs the STORE or WEB trial flow and reports onboarding state, using
 * account email and token posted to a server. StartFetchTrialFlowFromUPS starts
 * RetrieveTrialFlowWithLockAsync in the background, which calls GetTrialFlowFromServer, turns the
 * reply into an enum with ParseVariant and stores it through SetTrialFlow. GetTrialFlowAsync then
 * waits up to three seconds for that fetch before reading the stored value. The current flow is
 * guarded by TrialFlowLock, while the onboarding fields are plain public statics that ResetValues
 * puts back to their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using Velvario;
using Newtonsoft.Json;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.src.Utils
{
    public static class IntentTrialFlowHelper
    {
        /// <summary>
        /// Evaluated once when the class is first used, so a later change to UseUpsBetaVersion does
        /// not change the address.
        /// </summary>
        static readonly string BaseUrl = $"https://www.planner-app.example/{(Global.UPSEngine.UseUpsBetaVersion ? "upsbeta" : "ups")}";
        static readonly string GetTrialFlowPath = "/api/Account/GetTrialFlow";
        static readonly string HasAnsweredOnboardingPath = "/Onboarding/HasAnsweredOnboarding";

        public const string Store = "STORE";
        public static bool IsBusinessSelected = true;
        public static int OnboardingStepCount = 3;

        /// <summary>
        /// Starts as STORE, so a read made before any fetch finishes gets the default flow.
        /// </summary>
        private static TrialFlow _currentTrialFlow = TrialFlow.STORE;
        /// <summary>
        /// The fetch in progress; while it is null, GetTrialFlowWithTimeoutAsync does not wait and
        /// returns the stored value at once.
        /// </summary>
        private static Task _getTrialFlowFromUpsTask = null;
        private static readonly object TrialFlowLock = new object();

        public enum TrialFlow
        {
            STORE,
            WEB
        }

        public const TrialFlow DefaultTrialFlow = TrialFlow.STORE;

        public class OnboardingTrialRequest
        {
            public string Email { get; set; }
            public string Token { get; set; }
        }

        public class OnboardingBridgeModel
        {
            public string Type { get; set; }
            public string Url { get; set; }
            public string AnswerKey { get; set; }
            public string QuestionKey { get; set; }
            public int QuestionVersion { get; set; }
        }

        /// <summary>
        /// Disables a control for the length of a using block and then puts back the Enabled value
        /// it found, so a nested blocker leaves the control disabled until the outer one is
        /// disposed.
        /// </summary>
        public sealed class UiBlocker : IDisposable
        {
            private readonly Control _control;
            private readonly bool _previousEnabled;

            public UiBlocker(Control control)
            {
                _control = control;
                _previousEnabled = control.Enabled;
                _control.Enabled = false;
            }

            public void Dispose()
            {
                _control.Enabled = _previousEnabled;
            }
        }

        public static void ResetValues()
        {
            IsBusinessSelected = true;
            OnboardingStepCount = 3;
        }

        /// <summary>
        /// A timeout only gives up waiting; the fetch keeps running. For example, with a 3 second
        /// limit and a 5 second fetch, this call returns STORE, and a call after the fetch ends
        /// returns the fetched flow.
        /// </summary>
        private static async Task<TrialFlow> GetTrialFlowWithTimeoutAsync(int timeoutSeconds)
        {
            try
            {
                Task task = _getTrialFlowFromUpsTask;
                if (task != null)
                {
                    var timeoutTask = Task.Delay(TimeSpan.FromSeconds(timeoutSeconds));
                    var completed = await Task.WhenAny(task, timeoutTask);
                    // On completion this branch only logs and then falls through to the locked
                    // read below.
                    if (completed == task && task.IsCompleted)
                    {
                        Tracking.WriteLocalLogLine($"(GetTrialFlowWithTimeoutAsync) Fetch trial flow from UPS completed.");
                    }
                    else if (completed == timeoutTask)
                    {
                        Tracking.WriteLocalLogLine($"(GetTrialFlowWithTimeoutAsync) Fetch trial flow from UPS timed out.");
                        return DefaultTrialFlow;
                    }
                }

                // Taking the lock pairs this read with the write in SetTrialFlow, which may run on
                // another thread when the fetch ends.
                lock (TrialFlowLock)
                {
                    return _currentTrialFlow;
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }

            return DefaultTrialFlow;
        }

        public static async Task<TrialFlow> GetTrialFlowAsync()
        {
            return await GetTrialFlowWithTimeoutAsync(3);
        }

        public static void SetTrialFlow(TrialFlow trialFlow)
        {
            lock (TrialFlowLock)
            {
                _currentTrialFlow = trialFlow;
            }
        }

        private static void StartFetchTrialFlowFromUPS()
        {
            // The task is stored and not awaited, so the caller goes on while the request runs.
            _getTrialFlowFromUpsTask = RetrieveTrialFlowWithLockAsync();
        }

        /// <summary>
        /// Network failures have already become "STORE" inside GetTrialFlowFromServer; this catch
        /// covers the parse and store steps and falls back to the default.
        /// </summary>
        private static async Task RetrieveTrialFlowWithLockAsync()
        {
            try
            {
                string trialFlowFromServer = await GetTrialFlowFromServer();
                SetTrialFlow(ParseVariant(trialFlowFromServer));
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
                SetTrialFlow(DefaultTrialFlow);
            }
        }

        private static TrialFlow ParseVariant(string variant)
        {
            // Trimmed and case-insensitive, so " web " gives WEB, while null, empty or unknown
            // text gives STORE.
            if (Enum.TryParse(variant?.Trim(), true, out TrialFlow result))
            {
                return result;
            }
            return DefaultTrialFlow;
        }

        /// <summary>
        /// Sends the email and token as JSON and gives up after 15 seconds. The cancellation
        /// exception is caught like any other error, and any failure or non-success status returns
        /// the text "STORE".
        /// </summary>
        private static async Task<string> GetTrialFlowFromServer()
        {
            try
            {
                var request = new OnboardingTrialRequest
                {
                    Email = UPSHelper.Instance.Email,
                    Token = UPSHelper.Instance.Token,
                };

                using (var client = new HttpClient())
                {
                    using (var cts = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(15)))
                    {
                        var url = BaseUrl + GetTrialFlowPath;

                        var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                        var response = await client.PostAsync(url, content, cts.Token);
                        if (response.IsSuccessStatusCode)
                        {
                            // The body is read as a JSON string literal, so the quoted text "WEB"
                            // in the body becomes the plain string WEB.
                            return JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }
            return Store;
        }

        /// <summary>
        /// Sends the same request shape as the trial-flow call but sets no timeout of its own. Any
        /// error or non-success status gives false.
        /// </summary>
        public static async Task<bool> HasAnsweredOnboardingAsync()
        {
            try
            {
                var request = new OnboardingTrialRequest
                {
                    Email = UPSHelper.Instance.Email,
                    Token = UPSHelper.Instance.Token,
                };

                using (var client = new HttpClient())
                {
                    var url = BaseUrl + HasAnsweredOnboardingPath;

                    var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                    var response = await client.PostAsync(url, content);
                    if (response.IsSuccessStatusCode)
                    {
                        // The body is lowercased before parsing so that a capitalised True or
                        // False still parses as a JSON boolean.
                        var result = JsonConvert.DeserializeObject<bool>((await response.Content.ReadAsStringAsync()).ToLower());
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Tracking.TrackError(ex);
            }

            return false;
        }

        public static async Task<bool> ShouldShowOnboardingDialog()
        {
            return false; // disabled Onboarding flow
        }

        /// <summary>
        /// Returns false without asking about the dialog when there is no subscription response or
        /// the user is not new. Otherwise it returns ShouldShowOnboardingDialog's answer and shows
        /// the dialog when that answer is true. The isBusinessSelected argument goes to the dialog;
        /// it does not change the static field.
        /// </summary>
        public static async Task<bool> HandleOnboardingFlow(bool singleView, bool isBusinessSelected, bool hideStep = false)
        {
            if (UPSHelper.Instance.SubscriptionResponse == null || !UPSHelper.Instance.IsNewUser())
            {
                return false;
            }

            var show = await IntentTrialFlowHelper.ShouldShowOnboardingDialog();
            if (show)
            {
                OnboardingDialog.ShowDialogWindow(singleView, isBusinessSelected, hideStep);
            }

            return show;
        }

        /// <summary>
        /// Adds only the values that are present; RefApp is always added. For example, QuestionKey
        /// "q1", QuestionVersion 0 and a null AnswerKey produce just QuestionKey and RefApp. msg
        /// itself is used without a null check.
        /// </summary>
        public static void TrackOnboardingDialogAnswer(OnboardingBridgeModel msg)
        {
            var dict = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(msg.QuestionKey))
            {
                dict["QuestionKey"] = msg.QuestionKey;
            }

            if (msg.QuestionVersion > 0)
            {
                dict["QuestionVersion"] = msg.QuestionVersion.ToString();
            }

            if (!string.IsNullOrEmpty(msg.AnswerKey))
            {
                dict["AnswerKey"] = msg.AnswerKey;
            }

            dict["RefApp"] = "HPP_STORE";

            Tracking.TrackEvent("OnboardingQuestionAnswered", dict);
        }

        /// <summary>
        /// Sends a named event with no extra properties.
        /// </summary>
        public static void TrackDialogAction(string evName)
        {
            Tracking.TrackEvent(evName);
        }

        public static class Constants
        {
            public const string FlowCompleted = "FLOW_COMPLETED";
            public const string NextStep = "NEXT_STEP";
        }
    }
}
