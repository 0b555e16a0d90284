// Stand-in for HockeySDK.Xamarin: events and the crash listener are recorded (and printed by the
// device); nothing is sent anywhere.
using System.Collections.Generic;
using Android.Content;

namespace HockeyApp.Android
{
    public abstract class CrashManagerListener
    {
        public virtual bool ShouldAutoUploadCrashes()
        {
            return false;
        }
    }

    public static class CrashManager
    {
        public static CrashManagerListener Listener { get; private set; }

        public static void Register(Context context, CrashManagerListener listener)
        {
            Listener = listener;
        }
    }
}

namespace HockeyApp.Android.Metrics
{
    public static class MetricsManager
    {
        public static List<string> TrackedEvents { get; } = new List<string>();

        public static void TrackEvent(string eventName)
        {
            lock (TrackedEvents)
                TrackedEvents.Add(eventName);
        }
    }
}
