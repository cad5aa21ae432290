/*
 * Polls a portal endpoint with a trial identifier until the response carries an email, then stores
 * the returned email, token and trial flag in public fields and runs the caller's callback.
 * StartBackgroundTask starts a thread-pool loop that sends a request at once and then every 5
 * seconds, for at most 30 minutes. A single CancellationTokenSource, created in the constructor,
 * ends both the overall wait and any in-flight requests; a successful response cancels it, and so
 * does DisposeOfTimer.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using ValdeTra.src.support.Tracking;
using Newtonsoft.Json;
using UPSClient_PCL.src;
using UPSClient_PCL.src.Models;

namespace Velvario.GalraLix.src.Utils
{
    public class RefocusUtils
    {
        private CancellationTokenSource _cancellationTokenSource;
        private Timer _timer;

        /// <summary>
        /// Both values are in milliseconds: 5000 is the poll period (5 s) and 1800000 the overall
        /// limit (30 min).
        /// </summary>
        private const int RequestInterval = 5000;
        private const int MaxDuration = 1800000;

        private string _trialGuid;
        private Action _callback;

        public string Email;
        public string Token;
        public bool IsTrialStarted;

        public RefocusUtils()
        {
            _cancellationTokenSource = new CancellationTokenSource();
        }

        public void StartBackgroundTask(string trialGuid, Action callback)
        {
            _trialGuid = trialGuid;
            _callback = callback;

            Task.Run(async () => await RunBackgroundTask(_cancellationTokenSource.Token));
        }

        private async Task RunBackgroundTask(CancellationToken cancellationToken)
        {
            // Only one timer runs at a time. A second start while polling is active only replaces
            // the stored identifier and callback, which the running timer reads on its next tick.
            if (_timer == null)
            {
                HttpClient httpClient = new HttpClient();

                // A due time of 0 sends the first request immediately. The timer keeps firing
                // every interval whether or not the previous request has finished.
                _timer = new Timer(async (_) => await MakeApiRequest(httpClient, cancellationToken), null, 0, RequestInterval);

                try
                {
                    // Cancellation makes Delay throw TaskCanceledException, which is swallowed;
                    // either way the finally block disposes and clears the timer.
                    await Task.Delay(MaxDuration, cancellationToken);
                }
                catch (TaskCanceledException) { }
                finally
                {
                    _timer.Dispose();
                    _timer = null;
                }
            };
        }

        private async Task MakeApiRequest(HttpClient httpClient, CancellationToken cancellationToken)
        {


            try
            {
                // The identifier is sent as a JSON string literal, wrapped in quotes.
                string body = $"\"{_trialGuid}\"";
                StringContent content = new StringContent(body, Encoding.UTF8, "application/json");

                HttpResponseMessage response = await httpClient.PostAsync(BravarenUrls.Portal.IsTrialStarted, content, cancellationToken);

                if (response.IsSuccessStatusCode)
                {
                    string responseContent = await response.Content.ReadAsStringAsync();
                    TrialApiResponse trialResponse = JsonConvert.DeserializeObject<TrialApiResponse>(responseContent);

                    // A response without an email leaves polling running. Once an email arrives,
                    // the shared source is cancelled first, which ends the 30-minute wait and so
                    // disposes the timer; then the results are stored and the callback runs.
                    if(trialResponse.Email!= null)
                    {
                        _cancellationTokenSource.Cancel();

                        this.Email = trialResponse.Email;
                        this.Token = trialResponse.Token;
                        this.IsTrialStarted = trialResponse.IsTrialStarted;

                        _callback?.Invoke();  
                    }                    
                }
            }
            catch (TaskCanceledException) { }
            catch (Exception e)
            {
                // Any other failure, such as an HTTP or JSON error, is reported, and the next tick
                // tries again.
                Tracking.TrackError(e, new Dictionary<string, string>() { { "catch", "true" } });
            }
        }

        /// <summary>
        /// Cancels and disposes the shared source and disposes the timer. Returns false in every
        /// case.
        /// </summary>
        public bool DisposeOfTimer()
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _timer?.Dispose();

            return false;
        }
    }
}
