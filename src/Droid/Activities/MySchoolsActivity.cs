/*
 * Lists the user's saved schools from the data manager in a swipeable list, and lets a parent add
 * schools through the search screen or a student change their single school. The search screen is
 * started for a result with request code 100, and an Ok result reloads the list. A parent can
 * swipe rows away; this removes them from the adapter and, when SelectedSchool is set, also from
 * the saved list. The options menu differs by role: parents get the remove item and the add
 * button, and students get the change item.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using FortySevenDeg.SwipeListView;
using Java.Interop;
using sohAPPy.Droid.Adapters;
using sohAPPy.Droid.Fragments;
using sohAPPy.Shared;
using HockeyApp;
using HockeyApp.Android.Metrics;

namespace sohAPPy.Droid.Activities
{
    [Activity(Theme = "@style/AppTheme")]
    public class MySchoolsActivity : BaseActivity
    {
        /// <summary>
        /// Within this class it is read only by HandleDismissed. When it is null, a swipe removes
        /// the row from the adapter but leaves the stored school list untouched.
        /// </summary>
        public School SelectedSchool;
        private SwipeSchoolAdapter _schoolAdapter;
        private FloatingActionButton _fabAddSchool;
        private SwipeListView _lvMySchools;
        /// <summary>
        /// Holds the list loaded from the data manager and handed to the adapter; it is replaced on
        /// every LoadMySchools call.
        /// </summary>
        private List<School> _mySchools;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.MySchools);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbarMySchools);
            SetSupportActionBar(toolbar);

            SupportActionBar.Title = Settings.UserIsParent ? "My Schools" : "My School";
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _fabAddSchool = FindViewById<FloatingActionButton>(Resource.Id.fab_my_schools_add);

            _lvMySchools = FindViewById<SwipeListView>(Resource.Id.lv_my_schools);
            _lvMySchools.Dismissed += HandleDismissed;
            // Only parents can swipe rows away; for students the swipe mode is set to none.
            if (!Settings.UserIsParent)
            {
                _lvMySchools.SetSwipeMode(SwipeMode.None);
            }

            LoadMySchools();
        }

        /// <summary>
        /// Rebuilds the adapter from freshly loaded schools, both at creation and after the search
        /// screen returns Ok. The busy indicator is shown and hidden around a synchronous load.
        /// </summary>
        private void LoadMySchools()
        {
            ShowBusyIndicator(this, "Loading schools...");

            _mySchools = _dataManager.LoadSchools();

            _schoolAdapter = new SwipeSchoolAdapter(this, _mySchools);
            _lvMySchools.Adapter = _schoolAdapter;
            HideBusyIndicator();
        }


        private void HandleDismissed(object sender, SwipeListViewDismissedEventArgs e)
        {
            // Positions arrive highest first, so removing one does not shift the indexes still to
            // be removed. For example, dismissing rows 1 and 3 removes row 3 and then row 1.
            foreach (var position in e.ReverseSortedPositions)
            {
                // The last remaining school cannot be removed: a toast is shown and any positions
                // still left in this dismissal are skipped.
                if (_schoolAdapter.Count == 1)
                {
                    ShowToastMessage(this, "You cannot delete your only school");
                    return;
                }

                _schoolAdapter.RemoveView(position);

                // Only when SelectedSchool is set is the stored list changed, saved and the data
                // manager's selection cleared; the adapter row is removed either way.
                if (SelectedSchool != null)
                {
                    _dataManager.UserSchools.Remove(SelectedSchool);
                    _dataManager.SaveSchools();
                    ShowToastMessage(this, $"{SelectedSchool.Name} removed");
                    _dataManager.SelectedSchool = null;
                }
            }
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            var menuDeleteItem = menu.FindItem(Resource.Id.action_remove);
            var menuChangeItem = menu.FindItem(Resource.Id.action_change);

            // Parents get the remove item and the add button, with the change item hidden;
            // students get the change item, with the remove item hidden.
            if (Settings.UserIsParent)
            {
                menuChangeItem.SetVisible(false);
                _fabAddSchool.Visibility = ViewStates.Visible;
            }
            else
            {
                menuDeleteItem.SetVisible(false);
            }

            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.main_menu, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
                // This menu item opens the school search through AddSchool, the same method the
                // exported addSchool click handler runs.
                case Resource.Id.action_remove:
                    AddSchool(null);
                    return true;
                case Resource.Id.action_change:
                    ChangeSchoolPopup();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Any earlier dialog with the same tag is removed in the same transaction, so only one
        /// change-school dialog is shown. The transaction goes on the back stack, so Back dismisses
        /// the dialog.
        /// </summary>
        private void ChangeSchoolPopup()
        {
           var transaction = FragmentManager.BeginTransaction();
            var prev = FragmentManager.FindFragmentByTag("dialogChangeSchool");

            if (prev != null)
            {
                transaction.Remove(prev);
            }

            transaction.AddToBackStack(null);
            // Create and show the dialog.
            ChangeSchoolAlertDialogFragment changeSchoolAlertDialogFragment = new ChangeSchoolAlertDialogFragment();
            changeSchoolAlertDialogFragment.Show(transaction, "dialogChangeSchool");
        }

        [Export("addSchool")]
        public void AddSchool(View v)
        {
            try
            {
                Settings.SchoolResetInProgress = true;

                // OnActivityResult matches request code 100 to reload the list when the search
                // screen returns Ok.
                StartActivityForResult(typeof (SchoolSearchActivity), 100);
            }
            catch (Exception e)
            {
                ShowToastMessage(this, "Something went wrong");
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only a successful return from the search screen started with code 100 reloads the
            // list; a cancelled search leaves the list as it is.
            if (requestCode == 100 && resultCode == Result.Ok)
            {
                LoadMySchools();

                // For parents the chosen school is cleared from the data manager after adding; for
                // students it stays selected.
                if (Settings.UserIsParent)
                {
                    _dataManager.SelectedSchool = null;
                    ShowToastMessage(this, "Added new school");

                    MetricsManager.TrackEvent("New School Added");
                }
                else
                {
                    ShowToastMessage(this, "School changed");
                    MetricsManager.TrackEvent("School Changed");
                }
            }
        }
    }
}
