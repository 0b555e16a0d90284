/*
 * Lets the user pick a school, first from nearby results found through the device location and
 * otherwise from the full list fetched by the data manager, with a name search in the toolbar.
 * Tapping a row stores it as the data manager's selected school, then adds it to a parent's list
 * or replaces a student's list, and saves. After registration the screen returns Ok to its caller;
 * during registration it opens the confirmation screen. The search view comes from the options
 * menu, so it exists only once OnCreateOptionsMenu has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using HockeyApp.Android.Metrics;
using Plugin.Geolocator.Abstractions;
using sohAPPy.Droid.Adapters;
using sohAPPy.Droid.Helpers;
using sohAPPy.Shared;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace sohAPPy.Droid.Activities
{
    [Activity(Theme = "@style/AppTheme")]
    public class SchoolSearchActivity : BaseActivity
    {
        private SimpleSchoolAdapter _schoolAdapter;
        private SearchView _searchView;
        private IMenuItem _miSearchByName;
        private IMenuItem _miSearchByPlace;
        private IMenuItem _miSearchHidden;
        private FloatingActionButton _fabSearchAction;
        private ListView _lvSchools;
        /// <summary>
        /// Set once a location search succeeds, and passed to the adapter built from those results.
        /// </summary>
        private bool _showSchoolLocation = false;
        /// <summary>
        /// True once the full list has loaded. After that, LoadDataAsync returns early and the
        /// location search skips its fallback.
        /// </summary>
        private bool _isSchoolsLoaded = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SchoolSearch);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            // The title depends on whether registration is done, because this screen serves both
            // first setup and later adding or changing of a school.
            SupportActionBar.Title = Settings.RegistrationCompleted ? "Select New School" : "Select School";
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            SetupStyles();
            // Nearby schools are tried first. The call is not awaited, so OnCreate returns while
            // the lookup runs.
            FilterSchoolsByLocationAsync();
        }

        private void SetupStyles()
        {
            _fabSearchAction = FindViewById<FloatingActionButton>(Resource.Id.fab_search_by_name);
            _fabSearchAction.Click += (sender, e) =>
            {
                MetricsManager.TrackEvent("Search Schools By Name Tapped");
                ShowSearchPanel();
            };

            // The starting adapter has no items, so row clicks are ignored until a list is bound.
            _schoolAdapter = new SimpleSchoolAdapter(this, null);
            _lvSchools = FindViewById<ListView>(Resource.Id.lv_schools);
            _lvSchools.ItemClick += (sender, e) =>
            {
                // Items is null until a real list is bound; the position indexes the adapter
                // currently attached to the list view.
                if (_schoolAdapter.Items != null)
                {
                    var school = _schoolAdapter.Items[e.Position];
                    _dataManager.SelectedSchool = school;

                    SaveOrResetSchool();
                }
            };
        }

        protected override void OnDestroy()
        {
            // Relies on the options menu having been created, since _searchView is assigned only
            // there.
            _searchView.QueryTextChange -= FilterSchoolsByName;
            base.OnDestroy();
        }

        private void ShowSearchPanel()
        {
            // Without a connection the panel stays closed and LoadDataAsync is handed to the
            // no-connection message.
            if (!HasInternetConnection)
            {
                ShowNoConnectionMessage(LoadDataAsync);
                return;
            }

            // Swaps the two search items and the button for the hidden item that holds the search
            // view, then expands the view and moves focus into it.
            _fabSearchAction.Hide();
            _miSearchByName.SetVisible(false);
            _miSearchByPlace.SetVisible(false);
            _miSearchHidden.SetVisible(true);

            _searchView.OnActionViewExpanded();
            _searchView.RequestFocusFromTouch();
        }

        /// <summary>
        /// Reverses ShowSearchPanel and moves focus back to the floating button.
        /// </summary>
        private void HideSearchPanel()
        {
            _fabSearchAction.Show();
            _miSearchByName.SetVisible(true);
            _miSearchByPlace.SetVisible(true);
            _miSearchHidden.SetVisible(false);

            _searchView.OnActionViewCollapsed();
            _fabSearchAction.RequestFocus();
        }

        private void FilterSchoolsByName(object sender, SearchView.QueryTextChangeEventArgs args)
        {
            // Starts loading the full list if it has not loaded yet. Being async void, the call
            // does not wait; instead LoadDataAsync reruns this filter once loading ends.
            LoadDataAsync();

            if (!HasInternetConnection)
            {
                ShowNoConnectionMessage(LoadDataAsync);
                return;
            }

            // Only the sender's query is read and args is never used, which lets LoadDataAsync
            // pass null. For example, "  Oak Hill " becomes "oak hill" before it goes to
            // SearchSchool.
            var term = ((SearchView)sender).Query.Trim().ToLower();
            var schools = _dataManager.SearchSchool(term);

            // A new adapter replaces the old one on every query change rather than filtering in
            // place.
            _schoolAdapter = new SimpleSchoolAdapter(this, schools);
            _lvSchools.Adapter = _schoolAdapter;
        }

        /// <summary>
        /// Without a connection, it hands itself to the no-connection message and returns before
        /// the busy indicator appears. Otherwise it needs a geolocator that is both available and
        /// enabled, and a non-null position; any miss shows a short toast.
        /// </summary>
        private async void FilterSchoolsByLocationAsync()
        {
            bool isNearbyPlacesLoaded = false;

            if (!HasInternetConnection)
            {
                ShowNoConnectionMessage(FilterSchoolsByLocationAsync);
                return;
            }

            ShowBusyIndicator(this, "Looking nearby schools...");

            var locator = Plugin.Geolocator.CrossGeolocator.Current;
            if (locator.IsGeolocationAvailable && locator.IsGeolocationEnabled)
            {
                var position = await LocationFinder.GetLocationAsync();
                if (position != null)
                {
                    var schools = await _dataManager.GetSchoolsForPosition(position);
                    _showSchoolLocation = true;

                    _schoolAdapter = new SimpleSchoolAdapter(this, schools, _showSchoolLocation);
                    _lvSchools.Adapter = _schoolAdapter;

                    isNearbyPlacesLoaded = true;
                }
                else
                {
                    ShowToastMessage(this, "Your location not available at the moment", ToastLength.Short);
                }
            }
            else
            {
                ShowToastMessage(this, "Your location is not available", ToastLength.Short);
            }

            HideBusyIndicator();

            // Falls back to the full list when no nearby results were bound and the full list has
            // not loaded yet, so a failed location lookup still leads to a list.
            if (!isNearbyPlacesLoaded && !_isSchoolsLoaded)
            {
                LoadDataAsync();
            }
        }

        /// <summary>
        /// Appends the selection to the parent's list, creating the list on first use, then
        /// persists it. Duplicates are checked by the caller, not here.
        /// </summary>
        private void SaveSelectedSchoolForParent()
        {
            if (_dataManager.UserSchools == null)
            {
                _dataManager.UserSchools = new List<School>();
            }
            _dataManager.UserSchools.Add(_dataManager.SelectedSchool);

            _dataManager.SaveSchools();
        }

        /// <summary>
        /// For a student the list is replaced by a new one holding only the selection, then saved.
        /// </summary>
        private void ResetSchoolForStudent()
        {
            _dataManager.UserSchools = new List<School>();
            _dataManager.UserSchools.Add(_dataManager.SelectedSchool);

            _dataManager.SaveSchools();
        }

        /// <summary>
        /// Fetches every school once and binds the results to the list. The method is public and
        /// async void, so callers carry on before the fetch ends.
        /// </summary>
        public async void LoadDataAsync()
        {
            if (_isSchoolsLoaded)
            {
                return;
            }

            if (!HasInternetConnection)
            {
                ShowNoConnectionMessage(LoadDataAsync);
                return;
            }

            ShowBusyIndicator(this, "Loading schools...");

            await _dataManager.GetAllSchools();

            _schoolAdapter = new SimpleSchoolAdapter(this, _dataManager.AllSchools);
            _lvSchools.Adapter = _schoolAdapter;

            _isSchoolsLoaded = true;

            HideBusyIndicator();

            // A name typed while the list was loading is searched in the loaded list.
            if (_searchView != null && _searchView.IsShown)
            {
                FilterSchoolsByName(_searchView, null);
            }
        }

        private void SaveOrResetSchool()
        {
            if (Settings.UserIsParent)
            {
                // For a parent who already has saved schools, a school with the same SchoolId is
                // rejected with a toast, and nothing is saved or navigated.
                if (_dataManager.UserSchools != null && _dataManager.UserSchools.Count() > 0)
                {
                    try
                    {
                        var schoolAlreadyAdded =
                            _dataManager.UserSchools.Where(s => s.SchoolId == _dataManager.SelectedSchool.SchoolId)
                                .FirstOrDefault();

                        if (schoolAlreadyAdded != null)
                        {
                            ShowToastMessage(this, "This school is already on your list");
                            return;
                        }

                        SaveSelectedSchoolForParent();
                    }
                    catch (Exception e)
                    {
                        // Any exception here shows a toast and returns before navigation.
                        ShowToastMessage(this, "Something went wrong");
                        return;
                    }
                }
                else
                {
                    SaveSelectedSchoolForParent();
                }
            }
            else
            {
                ResetSchoolForStudent();
            }

            // After registration, returning Ok lets the caller reload; MySchoolsActivity starts
            // this screen with code 100 for that. Before registration, the flow goes on to the
            // confirmation screen.
            if (Settings.RegistrationCompleted)
            {
                GoBackToMySchools();
            }
            else
            {
                GoToSchoolSelectedPage();
            }
        }

        private void GoBackToMySchools()
        {
            SetResult(Result.Ok);
            Finish();
        }

        private void GoToSchoolSelectedPage()
        {
            StartActivity(typeof (SchoolSelectedActivity));
        }


        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.search_menu, menu);

            _miSearchByName = menu.FindItem(Resource.Id.action_search_by_name);
            _miSearchByPlace = menu.FindItem(Resource.Id.action_search_by_place);
            _miSearchHidden = menu.FindItem(Resource.Id.action_search_hidden);

            var searchManager = (SearchManager)GetSystemService(SearchService);
            // Reset first, so _searchView stays null if the menu lacks the hidden search item.
            _searchView = null;

            if (_miSearchHidden != null)
            {
                _searchView = _miSearchHidden.ActionView.JavaCast<SearchView>();
                _searchView.QueryHint = "Enter Your School";
                // Every text change runs the name filter; the handler is removed in OnDestroy.
                _searchView.QueryTextChange += FilterSchoolsByName;
            }

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // With the search panel open, Home only closes the panel and returns false
                    // instead of leaving the screen.
                    if (_searchView.IsShown)
                    {
                        HideSearchPanel();
                        return false;
                    }

                    Finish();
                    return true;
                case Resource.Id.action_search_by_name:
                    MetricsManager.TrackEvent("Search Schools By Name Tapped");
                    ShowSearchPanel();
                    return true;
                case Resource.Id.action_search_by_place:
                    MetricsManager.TrackEvent("Search Schools By Location Tapped");
                    FilterSchoolsByLocationAsync();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Back first closes an open search panel and hides the keyboard; the screen is left only
        /// when the panel is already closed.
        /// </summary>
        public override void OnBackPressed()
        {

            if (_searchView.IsShown)
            {
                HideSearchPanel();

                // WindowToken is null while the list is not attached to a window, and hiding the
                // keyboard needs that token.
                if (_lvSchools.WindowToken != null)
                {
                    var imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    imm.HideSoftInputFromWindow(_lvSchools.WindowToken, HideSoftInputFlags.ImplicitOnly);
                }
                return;
            }

            base.OnBackPressed();
        }
    }
}
