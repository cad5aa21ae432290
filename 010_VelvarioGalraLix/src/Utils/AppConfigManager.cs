/*
 * Holds one process-wide copy of the app configuration, starting from defaults and replaced when a
 * fetch for the current platform completes. FetchAppConfig starts FetchAppConfigAsync without
 * awaiting it. An exception during the fetch is tracked and leaves the previous value in place,
 * while a null result resets the value to defaults. Reads and writes of AppConfig go through a
 * lock.
 */
using System;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using UPSClient_PCL.src;
using UPSClient_PCL.src.Models.AppConfig;

namespace Velvario.GalraLix.src.Utils
{
    public sealed class AppConfigManager
    {
        private readonly object _lock = new object();

        private static AppConfigManager _instance;
        public static AppConfigManager Instance => _instance ?? (_instance = new AppConfigManager());

        private AppConfigModel _appConfig = AppConfigModel.GetDefault();
        public AppConfigModel AppConfig
        {
            get { lock (_lock) return _appConfig; }
            private set { lock (_lock) _appConfig = value; }
        }

        private readonly AppConfigClient _appConfigClient;

        private AppConfigManager()
        {
            _appConfigClient = new AppConfigClient(TimeSpan.FromSeconds(5));
        }

        public void FetchAppConfig()
        {
            // The caller returns at once, and AppConfig keeps its current value until the fetch
            // finishes.
            _ = FetchAppConfigAsync();
        }

        public async System.Threading.Tasks.Task FetchAppConfigAsync()
        {
            try
            {
                string platform = UPSHelper.GetPlatform();
                AppConfigModel newAppConfigModel = await _appConfigClient.GetAppConfigAsync(platform);

                OnAppConfigReceived(newAppConfigModel);
            }
            catch (Exception e)
            {
                Tracking.TrackError(e);
            }
        }

        private void OnAppConfigReceived(AppConfigModel appConfig)
        {
            if (appConfig != null)
                AppConfig = appConfig;
            else
                AppConfig = AppConfigModel.GetDefault();
        }
    }
}
