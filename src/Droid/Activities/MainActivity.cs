/*
 * Hosts the main screen: a toolbar, a three-tab bottom bar and a fragment container whose content
 * changes per tab. Selecting the menu tab routes to the menu page or to school selection, based on
 * whether the user is a parent and how many schools the data manager loads. Every page switch
 * first runs ResetLayoutStyles, which hides the snackbar, the dish tabs and the school spinner.
 * Methods marked Export are called by name from layout onClick attributes; they open the schools
 * or allergies activities, or the privacy page in a custom tab.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using sohAPPy.Shared;
using System.Linq;
using sohAPPy.Droid.Fragments;
using sohAPPy.Droid.Helpers;
using BottomNavigationBar;
using BottomNavigationBar.Listeners;
using Java.Interop;
using Android.Views;
using Android.Support.Design.Widget;
using Android.Support.CustomTabs;
using Android.Net;

namespace sohAPPy.Droid.Activities
{
    [Activity(Theme = "@style/AppTheme")]
    public class MainActivity : BaseActivity, IOnMenuTabClickListener
    {
        /// <summary>
        /// Public fields; ResetLayoutStyles hides both on every page switch, so a page that needs
        /// them has to make them visible again.
        /// </summary>
        public TabLayout TabLayoutDishes;
        public Spinner SpinnerSchools;

        private BottomBar _bottomBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_main);
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.Toolbar);
            TabLayoutDishes = FindViewById<TabLayout>(Resource.Id.TabLayoutDishes);
            SpinnerSchools = FindViewById<Spinner>(Resource.Id.SpinnerSchools);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "Select School";

            // The bar's items come from the menu resource, all three tabs are mapped to the same
            // color, and tab clicks come back to this activity through IOnMenuTabClickListener.
            _bottomBar = BottomBar.Attach(this, savedInstanceState);
            _bottomBar.MaxFixedTabCount = 2;
            _bottomBar.SetItems(Resource.Menu.menu);

            _bottomBar.MapColorForTab(0, "#E3001B");
            _bottomBar.MapColorForTab(1, "#E3001B");
            _bottomBar.MapColorForTab(2, "#E3001B");

            _bottomBar.SetActiveTabColor("#FFFFFF");
            _bottomBar.SetTypeFace(CustomFonts.RobotoMedium);
            _bottomBar.SetOnMenuTabClickListener(this);

            // track app launch
            HockeyApp.Android.Metrics.MetricsManager.TrackEvent("App Launch");
        }

        /// <summary>
        /// [Export] exposes the method to Java under this name so a layout's android:onClick can
        /// call it. The flag is set before StartActivity, so it is already true when
        /// MySchoolsActivity is created.
        /// </summary>
        [Export("changeSchool")]
        public void ChangeSchool(View v)
        {
            Settings.SchoolResetInProgress = true;
            StartActivity(typeof(MySchoolsActivity));
        }

        /// <summary>
        /// Any menu id other than the three listed falls through the switch and does nothing.
        /// </summary>
        public void OnMenuTabSelected(int menuItemId)
        {
            switch (menuItemId)
            {
                case Resource.Id.bb_bottom_bar_item_menu:
                    GoToMenuOrSchoolSelection();
                    break;
                case Resource.Id.bb_bottom_bar_item_feedback:
                    GoToFeedbackPage();
                    break;
                case Resource.Id.bb_bottom_bar_item_settings:
                    GoToSettingsPage();
                    break;
            }
        }

        private void GoToMenuOrSchoolSelection()
        {
            // A parent keeps an existing selection. Without one, more than one school sends them
            // to the picker. With exactly one school it becomes the selection; with zero,
            // FirstOrDefault yields null and the menu page opens with SelectedSchool still null.
            if (Settings.UserIsParent)
            {
                if (_dataManager.SelectedSchool != null)
                    GoToMenuPage();
                else
                {
                    var schools = _dataManager.LoadSchools();
                    if (schools.Count > 1)
                        GoToSelectSchoolPage();
                    else
                    {
                        _dataManager.SelectedSchool = schools.FirstOrDefault();
                        GoToMenuPage();
                    }
                }
            }
            else
            {
                // For other users the selection is always replaced by the first loaded school
                // (schools [A, B] selects A), and a null or empty list opens the picker instead.
                var schools = _dataManager.LoadSchools();

                if (schools != null && schools.Count > 0)
                {
                    _dataManager.SelectedSchool = schools.FirstOrDefault();
                    GoToMenuPage();
                }
                else
                {
                    GoToSelectSchoolPage();
                }
            }
        }

        public void GoToMenuPage()
        {
            // Unlike the other pages, no title is set here, so the toolbar keeps whatever title it
            // last showed.
            ResetLayoutStyles();

            var fragTx = SupportFragmentManager.BeginTransaction();
            var fragment = new MenuFragment();
            // Replace removes whatever fragment the container held, so only one page is shown at a
            // time.
            fragTx.Replace(Resource.Id.FragmentContainer, fragment);
            fragTx.Commit();
        }

        private void GoToSelectSchoolPage()
        {
            ResetLayoutStyles();

            SupportActionBar.Title = "Your Schools";

            var fragTx = SupportFragmentManager.BeginTransaction();
            var fragment = new SchoolSelectFragment();
            fragTx.Replace(Resource.Id.FragmentContainer, fragment);
            fragTx.Commit();
        }

        private void GoToStepsPage()
        {
            ResetLayoutStyles();

            SupportActionBar.Title = "Steps";

            var fragTx = SupportFragmentManager.BeginTransaction();
            var fragment = new StepsFragment();
            fragTx.Replace(Resource.Id.FragmentContainer, fragment);
            fragTx.Commit();
        }

        private void GoToFeedbackPage()
        {
            ResetLayoutStyles();

            SupportActionBar.Title = "Feedback";

            var fragTx = SupportFragmentManager.BeginTransaction();
            var fragment = new FeedbackFragment();
            fragTx.Replace(Resource.Id.FragmentContainer, fragment);
            fragTx.Commit();
        }

        private void GoToSettingsPage()
        {
            ResetLayoutStyles();

            SupportActionBar.Title = "Settings";

            var fragTx = SupportFragmentManager.BeginTransaction();
            var fragment = new SettingsFragment();
            fragTx.Replace(Resource.Id.FragmentContainer, fragment);
            fragTx.Commit();
        }

        private void ResetLayoutStyles()
        {
            // Dismisses any no-connection snackbar so it does not remain over the newly shown
            // page.
            HideNoConnectionMessage();

            if (TabLayoutDishes != null)
                TabLayoutDishes.Visibility = ViewStates.Gone;

            if (SpinnerSchools != null)
                SpinnerSchools.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Reselecting the active tab does nothing, and the current page is not reloaded.
        /// </summary>
        public void OnMenuTabReSelected(int menuItemId)
        {
        }

        [Export("goToMySchoolsPage")]
        public void GoToMySchoolsPage(View v)
        {
            StartActivity(typeof(MySchoolsActivity));
        }

        [Export("goToMyAllergiesPage")]
        public void GoToMyAllergiesPage(View v)
        {
            StartActivity(typeof(MyAllergiesActivity));
        }

        [Export("goToPrivacyPolicy")]
        public void GoToPrivacyPolicy(View v)
        {
            OpenUrl();
        }

        private void OpenUrl()
        {
            // Without a connection the snackbar's Retry calls OpenUrl again, which repeats this
            // check before anything opens.
            if (!HasInternetConnection)
            {
                ShowNoConnectionMessage(() => OpenUrl());
                return;
            }

            string url = "http://www.cateringprovider.example/en/home/legal--privacy.html";

            if (!url.StartsWith("http"))
                url = "http://" + url;

            CustomTabsIntent.Builder builder = new CustomTabsIntent.Builder();
            // The custom tab uses the app's primary red for its toolbar and a back-arrow bitmap as
            // its close button.
            builder.SetToolbarColor(ContextCompat.GetColor(this, Resource.Color.MivetiaPrimaryRed));

            var bitmap = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.ic_arrow_back_24dp);
            builder.SetCloseButtonIcon(bitmap);

            CustomTabsIntent customTabsIntent = builder.Build();
            customTabsIntent.LaunchUrl(this, Android.Net.Uri.Parse(url));
        }
    }
}
