/*
 * Shows the selected school's menu as one swipeable page per day, with matching tabs in the host
 * activity. With more than one user school, it fills the host's school spinner and leaves loading
 * to the spinner's selection handler, which updates DataManager.SelectedSchool. With a single
 * school, it titles the toolbar and loads the menu at once. LoadMenuAsync hides the content,
 * checks connectivity, shows a busy indicator and awaits the menu. It then builds the day pages or
 * shows the not-available text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using HockeyApp.Android;
using HockeyApp.Android.Metrics;
using sohAPPy.Droid.Activities;
using sohAPPy.Droid.Adapters;
using sohAPPy.Droid.Helpers;
using sohAPPy.Shared;
using Application = Android.App.Application;
using Plugin.CurrentActivity;

namespace sohAPPy.Droid.Fragments
{
	public class MenuFragment : BaseFragment
	{
		TextView _tvMenuNotAvailable;
		ViewPager _viewPagerDishes;
		SchoolMenu _schoolMenu;

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		public override Android.Views.View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
		{
			System.Diagnostics.Debug.WriteLine ("MenuFragment-start");
			var view = inflater.Inflate (Resource.Layout.MenuFragmentPage, container, false);

			_viewPagerDishes = view.FindViewById<ViewPager> (Resource.Id.viewPagerDishes);
			_tvMenuNotAvailable = view.FindViewById<TextView> (Resource.Id.tvMenuNotAvailable);

			// The spinner replaces the toolbar title only when there is a choice of school.
			if (DataManager.UserSchools.Count > 1)
			{
				MainContext.SupportActionBar.SetDisplayShowTitleEnabled (false);
				MainContext.SupportActionBar.Title = "";

				SetupSpinnerOfSchools ();
			}
			else
			{
				MainContext.SpinnerSchools.Visibility = ViewStates.Gone;
				MainContext.SupportActionBar.Title = DataManager.SelectedSchool.Name;
				MainContext.SupportActionBar.SetDisplayShowTitleEnabled (true);
				LoadMenuAsync ();
			}

			MetricsManager.TrackEvent ("Menu Page Opened");

			System.Diagnostics.Debug.WriteLine ("MenuFragment-end");
			return view;
		}

		/// <summary>
		/// In the spinner branch nothing is loaded here; the menu loads when SelectedSchoolMenu
		/// runs.
		/// </summary>
		void SetupSpinnerOfSchools ()
		{

			try
			{
				var schools = (from x in DataManager.UserSchools
							   select x.Name).ToArray ();

				var adapter = new ArrayAdapter<string> (Application.Context, Resource.Layout.SpinnerSchoolItem, schools);

				adapter.SetDropDownViewResource (Resource.Layout.SpinnerDropDownItem);

				if (MainContext.SpinnerSchools != null)
				{
					MainContext.SpinnerSchools.Adapter = adapter;
					MainContext.SpinnerSchools.Visibility = ViewStates.Visible;
					// Preselects the current school by name; ArrayAdapter.GetPosition returns -1
					// for a name not in the list.
					MainContext.SpinnerSchools.SetSelection (adapter.GetPosition (DataManager.SelectedSchool.Name));

					MainContext.SpinnerSchools.ItemSelected += SelectedSchoolMenu;
				}
				else
				{
					MainContext.SupportActionBar.Title = DataManager.SelectedSchool.Name;
					MainContext.SupportActionBar.SetDisplayShowTitleEnabled (true);
					LoadMenuAsync ();
				}

			}
			catch (Exception ex)
			{
				// Any setup failure falls back to the plain title and offers a reload instead of
				// loading directly.
				MainContext.SupportActionBar.Title = DataManager.SelectedSchool.Name;
				MainContext.SupportActionBar.SetDisplayShowTitleEnabled (true);
				ShowRefreshSnackBar ();
			}
		}

		private void ShowRefreshSnackBar ()
		{
			// Assumes the layout of MainContext has homeParentLayout.
			var mainLayout = MainContext.FindViewById<LinearLayout> (Resource.Id.homeParentLayout);

			// LengthIndefinite keeps the bar visible until its Reload action is used or it is
			// dismissed.
			var snack = Snackbar.Make (mainLayout, "Something went wrong", Snackbar.LengthIndefinite)
				.SetAction ("Reload", (v) =>
				{
					LoadMenuAsync ();
				})
				.SetActionTextColor (Color.Red);

			snack.Show ();
		}

		void SelectedSchoolMenu (object sender, AdapterView.ItemSelectedEventArgs e)
		{
			try
			{
				Spinner spinner = (Spinner)sender;
				var selectedSchoolName = spinner.GetItemAtPosition (e.Position).ToString ();

				// Schools are matched by name, so with duplicate names the first one wins; an
				// unmatched name sets SelectedSchool to null. Any exception here is swallowed.
				var selectedSchool = DataManager.UserSchools.Where (x => x.Name == selectedSchoolName).FirstOrDefault ();

				DataManager.SelectedSchool = selectedSchool;

				LoadMenuAsync ();
			}
			catch (Exception ex)
			{
			}
		}

		async void LoadMenuAsync ()
		{
			// Everything is hidden first, so a reload never shows the previous school's pages
			// while it waits.
			MainContext.TabLayoutDishes.Visibility = ViewStates.Gone;
			_viewPagerDishes.Visibility = ViewStates.Gone;
			_tvMenuNotAvailable.Visibility = ViewStates.Gone;

			if (!MainContext.HasInternetConnection)
			{
				// Passes itself as the retry action and returns before the busy indicator is
				// shown.
				MainContext.ShowNoConnectionMessage (LoadMenuAsync);
				return;
			}

			MainContext.ShowBusyIndicator (MainContext, "Loading menu...");

			DataManager.loadedMenus = new List<SchoolMenu> ();
			_schoolMenu = await DataManager.LoadSchoolMenu (DataManager.SelectedSchool);

			if (_schoolMenu != null && _schoolMenu.Menus != null && _schoolMenu.Menus.Count > 0)
			{
				int positionOfToday = 0;

				var viewPagerAdapter = new SimpleViewPagerAdapter (MainContext.SupportFragmentManager);

				// Only the first SchoolMenu's days become pages, and null days are skipped.
				// positionOfToday becomes the index of the page just added. If no title is "TODAY"
				// the pager opens on page 0, and if several are, the last one wins.
				foreach (MenuDay menuDay in _schoolMenu.Menus.FirstOrDefault ().MenuDays)
				{
					if (menuDay != null)
					{
						var title = MenuDateHelper.GetMenuDayTitle (menuDay.Date);

						viewPagerAdapter.AddFragment (MenuDayFragment.newInstance (menuDay), title);

						if (title == "TODAY")
						{
							positionOfToday = viewPagerAdapter.Count - 1;
						}
					}
				}

				_viewPagerDishes.Adapter = viewPagerAdapter;
				_viewPagerDishes.OffscreenPageLimit = 0;
				_viewPagerDishes.SetCurrentItem (positionOfToday, true);
				_viewPagerDishes.Visibility = ViewStates.Visible;

				// Tabs are attached after the adapter is set, so they take their labels from its
				// page titles.
				MainContext.TabLayoutDishes.SetupWithViewPager (_viewPagerDishes);
				MainContext.TabLayoutDishes.Visibility = ViewStates.Visible;
			}
			else
			{
				_tvMenuNotAvailable.Typeface = CustomFonts.RobotoRegular;
				_tvMenuNotAvailable.Visibility = ViewStates.Visible;
			}

			MainContext.HideBusyIndicator ();
		}

		public override void OnDestroy ()
		{
			// Stops the host's spinner from calling into this fragment once it is destroyed; if
			// the handler was never attached, removing it does nothing.
			MainContext.SpinnerSchools.ItemSelected -= SelectedSchoolMenu;
			base.OnDestroy ();
		}
	}
}
