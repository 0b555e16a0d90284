using System;
using System.IO;
using System.Linq;
using AndroidStandIn;
using Microsoft.AspNetCore.Builder;
using Plugin.Connectivity;
using Plugin.Geolocator;
using Plugin.Settings;
using sohAPPy.Shared;
using TinyIoC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sohAPPy.Tests
{
    /// <summary>
    /// Starts the API replacement once for the whole run, points the app at it, and gives each test
    /// a clean phone: empty settings, network on, no GPS fix.
    /// </summary>
    public static class TestApp
    {
        private static WebApplication _api;

        public static string ApiUrl { get; private set; }

        public static void CleanPhone()
        {
            lock (typeof(TestApp))
            {
                if (_api == null)
                {
                    _api = StubApi.ApiServer.Start("http://127.0.0.1:0");
                    ApiUrl = _api.Urls.First() + "/";
                }
            }
            Constants.ApiUrl = ApiUrl;
            Constants.InsightsUrl = ApiUrl + "insightlogs";
            var settingsFile = Path.Combine(Path.GetTempPath(), "sohappy-test-" + Environment.ProcessId + ".json");
            File.Delete(settingsFile);
            CrossSettings.FilePath = settingsFile;
            CrossConnectivity.Current.IsConnected = true;
            CrossGeolocator.Fix = null;
        }

        /// <summary>
        /// Starts the app as a launcher tap does (settings kept), and waits until it is idle.
        /// </summary>
        public static void Launch()
        {
            Host.AppDirectory = AppContext.BaseDirectory;
            Host.Launch(typeof(sohAPPy.Droid.MainApplication).Assembly);
        }

        /// <summary>
        /// A clean phone with the app's DataManager set up as MainApplication does, for data-layer
        /// calls made from a caller's code.
        /// </summary>
        public static DataManager NewDataManager()
        {
            CleanPhone();
            var dataManager = new DataManager();
            TinyIoCContainer.Current.Register(dataManager);
            dataManager.InitialSetup();
            return dataManager;
        }
    }
}
