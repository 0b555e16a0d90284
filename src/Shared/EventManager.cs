/*
 * Sends analytics events: each public Track method queues its Background counterpart on the thread
 * pool and returns at once. The background work builds an InsightLog with the shared fields, fills
 * in the event name, the type and any ids, then posts it as JSON. The static InstallationId and
 * Settings.StatsSessionId are read into every log, and TrackAppLaunch assigns a new session id, so
 * events sent before it carry whatever id is already stored. A failed post is reported through
 * Logger.Write rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Linq;
using System.Text;
using System.Threading;

using Android.Content;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace sohAPPy.Shared
{
    public class EventManager : BaseService
    {
        /// <summary>
        /// Static, so one value is shared by every EventManager and copied into each log; it starts
        /// empty and is independent of Settings.InstallationId.
        /// </summary>
        public static string InstallationId = "";
        public DataManager dataManager;

        public EventManager()
        {
            // Resolved once per instance from the TinyIoC container; GetSchools relies on it.
            dataManager = TinyIoC.TinyIoCContainer.Current.Resolve<DataManager>();
        }

        public void TrackAppLaunch()
        {
            // Set before queuing, so the launch event and every later event until the next launch
            // read this new GUID.
            Settings.StatsSessionId = System.Guid.NewGuid().ToString();
            ThreadPool.QueueUserWorkItem(o => TrackAppLaunchBackground());
        }

        public async void TrackAppLaunchBackground()
        {
            var log = await BuildInsightLog();
            log.EventName = "App Launch";
            log.EventType = "AppLaunch";
            await LogEvent(log);
        }

        public void TrackMenuPageView()
        {
            ThreadPool.QueueUserWorkItem(o => TrackMenuPageViewBackground());
        }

        public async void TrackMenuPageViewBackground()
        {
            var log = await BuildInsightLog();
            log.EventName = "Menu Page View";
            log.EventType = "PageView";
            LogToHockeyApp(log.EventName);
            await LogEvent(log);
        }

        public void TrackMenuListView(int SchoolId, int MenuId)
        {
            // The ids are captured by the lambda and copied into the log; ids the event does not
            // set stay 0.
            ThreadPool.QueueUserWorkItem(o => TrackMenuListViewBackground(SchoolId, MenuId));
        }

        public async void TrackMenuListViewBackground(int SchoolId, int MenuId)
        {
            var log = await BuildInsightLog();
            log.EventName = "Menu List View";
            log.EventType = "PageView";
            log.SchoolId = SchoolId;
            log.MenuId = MenuId;
            LogToHockeyApp(log.EventName);
            await LogEvent(log);
        }

        public void TrackRecipeView(int SchoolId, int MenuId, int RecipeId)
        {
            ThreadPool.QueueUserWorkItem(o => TrackRecipeViewBackground(SchoolId, MenuId, RecipeId));
        }

        public async void TrackRecipeViewBackground(int SchoolId, int MenuId, int RecipeId)
        {
            var log = await BuildInsightLog();
            log.EventName = "Recipe Page View";
            log.EventType = "PageView";
            log.SchoolId = SchoolId;
            log.MenuId = MenuId;
            log.RecipeId = RecipeId;
            LogToHockeyApp(log.EventName);
            await LogEvent(log);
        }

        public void TrackFavoriteRecipeView(int RecipeId)
        {
            ThreadPool.QueueUserWorkItem(o => TrackFavoriteRecipeViewBackground(RecipeId));
        }

        public async Task TrackFavoriteRecipeViewBackground(int RecipeId)
        {
            var log = await BuildInsightLog();
            log.EventName = "Favorite Recipe Page View";
            log.EventType = "PageView";
            log.RecipeId = RecipeId;
            LogToHockeyApp(log.EventName);
            await LogEvent(log);
        }

        public void TrackUserAction(string action)
        {
            // TrackUserAction and TrackPageViewAction share one background method and differ only
            // in the event type; the action text becomes the event name.
            ThreadPool.QueueUserWorkItem(o => TrackUserActionBackground(action, "UserAction"));
        }

        public void TrackPageViewAction(string action)
        {
            ThreadPool.QueueUserWorkItem(o => TrackUserActionBackground(action, "PageView"));
        }

        public async void TrackUserActionBackground(string action, string type)
        {
            var log = await BuildInsightLog();
            log.EventName = action;
            log.EventType = type;
            LogToHockeyApp(log.EventName);
            await LogEvent(log);
        }

        /// <summary>
        /// Fills the fields common to all events; SchoolId, MenuId, RecipeId, IsParent, Latitude
        /// and Longitude keep their defaults for callers to set. EventDate is the device's local
        /// time.
        /// </summary>
        public async Task<InsightLog> BuildInsightLog()
        {
            var log = new InsightLog();
            log.InstallationId = InstallationId;
            log.UserObjectId = Settings.UserObjectId;
            log.AppVersion = GetVersion();
            log.HasSchools = GetSchools();
            log.EventDate = System.DateTime.Now;
            log.SessionId = Settings.StatsSessionId;
            return log;
        }

        public async Task LogEvent(InsightLog log)
        {
            // The whole log is serialized with Json.NET defaults, so unset strings go out as null
            // and unset ids as 0.
            var data = JsonConvert.SerializeObject(log);
            var content = new StringContent(data, Encoding.UTF8, "application/json");         
            // The endpoint is its own setting, Constants.InsightsUrl, apart from Constants.ApiUrl.
            var url = Constants.InsightsUrl;
            await PostAsync(url, content);
            // PostAsync reports its outcome through the inherited IsSuccessed and ErrorMessage,
            // which are read right after the await.
            if (IsSuccessed)
                Logger.Write("event " + log.EventName + " logged");
            else
                Logger.Write("EVENT API FAILED " + ErrorMessage); 
        }

        public void LogToHockeyApp(string eventName)
        {
        }

        public List<int> GetSchools()
        {
            // An empty list rather than null is returned when no schools load or selecting ids
            // throws, so HasSchools is serialized as [] in that case.
            var schools = dataManager.LoadSchools();
            if (schools != null && schools.Count() > 0)
            {
                try
                {
                    return schools.Select(s => s.SchoolId).ToList();
                }
                catch { }
            }
            return new List<int>();
        }
        
        /// <summary>
        /// Describes the Android OS rather than the app, in the form "Sdk (SdkInt) [Codename]", for
        /// example "28 (28) [REL]"; a failing read leaves its part empty.
        /// </summary>
        public static string GetVersion ()
        {
            string ret = null;

			var osType = "";
			var osVersion = "";
			var osLevel = "";

			try { osType = Build.VERSION.Codename; } catch { }
			try { osVersion = Build.VERSION.Sdk; } catch { }
			try { osLevel = Build.VERSION.SdkInt.ToString(); } catch { }

            ret = string.Format ("{0} ({1}) [{2}]", osVersion, osLevel, osType);
			if (ret == string.Empty) {
				ret = "Android";
			}

            return ret;
        }
	}

    /// <summary>
    /// Payload posted by LogEvent; property names become JSON keys, so renaming one changes what
    /// the endpoint receives.
    /// </summary>
    public class InsightLog
    {
        public string EventName { get; set; }
        public string EventType { get; set; }
        public string InstallationId { get; set; }
        public string UserObjectId { get; set; }
        public string SessionId { get; set; }
        public int SchoolId { get; set; }
        public int MenuId { get; set; }
        public int RecipeId { get; set; }
        public bool IsParent { get; set; }
        public List<int> HasSchools { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public DateTime EventDate { get; set; }
        public string AppVersion { get; set; }
    }
}
