using System;
using Android.App;
using Android.Runtime;
using HockeyApp.Android;
using Plugin.CurrentActivity;
using sohAPPy.Shared;
using TinyIoC;

namespace sohAPPy.Droid
{
    /// <summary>
    /// The app's start: one DataManager for every activity and fragment, current-activity tracking
    /// and the crash listener.
    /// </summary>
    [Application]
    public class MainApplication : Application
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            var dataManager = new DataManager();
            TinyIoCContainer.Current.Register(dataManager);
            dataManager.InitialSetup();

            CrossCurrentActivity.Current.Init(this);
            CrashManager.Register(this, new CustomCrushManagerListener());
        }
    }
}
