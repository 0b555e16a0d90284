/*
 * Lists the schools from DataManager.LoadSchools without distances. Tapping one makes it
 * DataManager.SelectedSchool, switches the host to the menu page and sets the toolbar title to its
 * name.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using sohAPPy.Droid.Adapters;
using sohAPPy.Droid.Activities;
using sohAPPy.Droid.Helpers;

namespace sohAPPy.Droid.Fragments
{
	public class SchoolSelectFragment : BaseFragment
	{

		SimpleSchoolAdapter _schoolAdapter;
		ListView _lvMySchools;

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// PageView must be set before LoadMySchools, which looks up the list inside it.
			PageView = inflater.Inflate (Resource.Layout.MySchoolsFragmentPage, container, false);

			LoadMySchools ();

			return PageView;
		}

		void LoadMySchools ()
		{
			var schools = DataManager.LoadSchools ();

			_lvMySchools = PageView.FindViewById<ListView> (Resource.Id.lvMySchools);
			_schoolAdapter = new SimpleSchoolAdapter (MainContext, schools);

			_lvMySchools.Adapter = _schoolAdapter;

			_lvMySchools.ItemClick += (sender, e) =>
			{
				// Reads from the adapter's list, so the tapped index matches the row shown.
				var selectedSchool = _schoolAdapter.Items[e.Position];
				DataManager.SelectedSchool = selectedSchool;
				MainContext.GoToMenuPage ();
				MainContext.SupportActionBar.Title = selectedSchool.Name;
			};
		}
	}
}
