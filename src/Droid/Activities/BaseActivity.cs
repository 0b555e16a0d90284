/*
 * Shared base for the app's activities. When created it resolves the DataManager from the TinyIoC
 * container. It also answers connectivity checks and shows or hides a blocking progress dialog,
 * toasts, and a no-connection snackbar with a retry action.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Support.V7.App;
using Plugin.Connectivity;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Graphics;
using sohAPPy.Shared;
using sohAPPy.Droid.Helpers;
using TinyIoC;

namespace sohAPPy.Droid.Activities
{
    public class BaseActivity : AppCompatActivity
    {
        /// <summary>
        /// Kept so HideNoConnectionMessage can dismiss the snackbar that ShowNoConnectionMessage
        /// made; it is null until the first call, which is why the hide method checks for null.
        /// </summary>
        private Snackbar _snackBarNoConnection;
        /// <summary>
        /// Holds only the most recently shown dialog, and HideBusyIndicator dismisses that one.
        /// </summary>
        private ProgressDialog _busyIndicator;

        protected DataManager _dataManager { get; set; }

        public bool HasInternetConnection
        {
            get { return CrossConnectivity.Current.IsConnected; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Subclasses must call base.OnCreate before using _dataManager, because it stays null
            // until this line runs.
            _dataManager = TinyIoCContainer.Current.Resolve<DataManager>();
        }

        public void ShowBusyIndicator(Context context, string message = "Please wait...")
        {
            _busyIndicator = new ProgressDialog(context, Resource.Style.CustomProgressDialog);
            _busyIndicator.SetMessage(message);
            // Not cancelable, so the dialog stays on screen until HideBusyIndicator is called.
            _busyIndicator.SetCancelable(false);
            _busyIndicator.Show();
        }

        public void HideBusyIndicator()
        {
            _busyIndicator.Dismiss();
        }

        public void ShowToastMessage(Context context, string message, ToastLength length = ToastLength.Short)
        {
            Toast.MakeText(this, message, length).Show();
        }

        public void ShowNoConnectionMessage(Action refreshHandler)
        {
            var root = FindViewById<LinearLayout>(Resource.Id.RootView);
            // LengthIndefinite keeps the bar up until it is dismissed. Tapping Retry calls
            // refreshHandler, so the caller can pass the step that needed the network and have it
            // run again.
            _snackBarNoConnection = Snackbar.Make(root, "No internet connection", Snackbar.LengthIndefinite)
                .SetAction("Retry", (v) => refreshHandler())
                .SetActionTextColor(Color.Red);
            _snackBarNoConnection.Show();
        }

        public void HideNoConnectionMessage()
        {
            if (_snackBarNoConnection != null)
                _snackBarNoConnection.Dismiss();
        }
    }
}
