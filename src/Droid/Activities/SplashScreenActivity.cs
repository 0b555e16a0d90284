/*
 * Starts the app. When the disclaimer was already accepted, it routes to the main screen or to
 * registration, depending on whether registration is done, and clears the task. Otherwise it shows
 * the disclaimer with accept and decline buttons. Accepting stores the flag and opens
 * registration; declining finishes every activity with this activity's affinity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using HockeyApp.Android.Metrics;
using Java.Interop;
using sohAPPy.Droid.Helpers;

namespace sohAPPy.Droid.Activities
{
    /// <summary>
    /// NoHistory keeps this activity off the back stack once the user leaves it, so Back from
    /// registration does not return to the disclaimer.
    /// </summary>
    [Activity(Theme = "@style/AppTheme", MainLauncher = true, NoHistory = true)]
    public class SplashScreenActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SplashScreen);

            if (Shared.Settings.DisclaimerAccepted)
            {
                if (Shared.Settings.RegistrationCompleted)
                {
                    StartActivity(typeof (MainActivity));
                }
                else
                {
                    StartActivity(typeof (RegistrationActivity));
                }
                // FinishAffinity closes this activity and any others of its affinity beneath it,
                // leaving only the screen just started.
                ActivityCompat.FinishAffinity(this);
            }
            else
            {
                // The toolbar and the disclaimer styling are set up only when the disclaimer has
                // to be shown.
                var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbarDisclaimer);
                SetSupportActionBar(toolbar);


                SetupStyles();
            }
        }

        private void SetupStyles()
        {
            var tvDisclaimerTitle = FindViewById<TextView>(Resource.Id.tv_disclaimer_title);
            tvDisclaimerTitle.Text = "App Disclaimer";
            tvDisclaimerTitle.Typeface = CustomFonts.RobotoMedium;

            var tvDisclaimerText = FindViewById<TextView>(Resource.Id.tv_disclaimer_text);
            tvDisclaimerText.Typeface = CustomFonts.RobotoRegular;

            var btnDecline = FindViewById<Button>(Resource.Id.btn_decline);
            btnDecline.Typeface = CustomFonts.RobotoMedium;

            var btnAccept = FindViewById<Button>(Resource.Id.btn_accept);
            btnAccept.Typeface = CustomFonts.RobotoMedium;
        }

        [Export("decline")]
        public void Decline(View v)
        {
            MetricsManager.TrackEvent("Disclaimer Declined");
            ActivityCompat.FinishAffinity(this);
        }

        [Export("accept")]
        public void Accept(View v)
        {
            // The flag is saved before leaving, so the next launch skips the disclaimer.
            Shared.Settings.DisclaimerAccepted = true;

            MetricsManager.TrackEvent("Disclaimer Accepted");
            StartActivity(typeof (RegistrationActivity));
        }
    }
}
