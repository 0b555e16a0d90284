/*
 * Inflates the settings page, turns the toolbar title back on and applies the Roboto font to its
 * labels.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using sohAPPy.Droid.Helpers;
using sohAPPy.Shared;

namespace sohAPPy.Droid.Fragments
{
	public class SettingsFragment : BaseFragment
	{
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate (Resource.Layout.SettingsFragmentPage, container, false);

			// The menu page turns the title off while its school spinner is shown, so it is
			// re-enabled here.
			MainContext.SupportActionBar.SetDisplayShowTitleEnabled (true);
			view.FindViewById<TextView> (Resource.Id.tvAPPSettings).Typeface = CustomFonts.RobotoRegular;
			var tvSchools = view.FindViewById<TextView> (Resource.Id.tvMySchools);
			tvSchools.Typeface = CustomFonts.RobotoRegular;
            // Parents see the plural label "My Schools"; every other user sees "My School".
            tvSchools.Text = Settings.UserIsParent ? "My Schools" : "My School";

			view.FindViewById<TextView> (Resource.Id.tvAbout).Typeface = CustomFonts.RobotoRegular;

			return view;
		}

	}
}
