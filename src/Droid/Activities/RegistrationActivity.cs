/*
 * Lets a new user pick a role. Each exported button handler stores whether the user is a parent in
 * shared settings, then opens either the school search for a student or the child-count page for a
 * parent.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Java.Interop;
using sohAPPy.Droid.Helpers;
using sohAPPy.Droid.Adapters;
using sohAPPy.Shared;

namespace sohAPPy.Droid.Activities
{
    [Activity (Theme = "@style/AppTheme")]
    public class RegistrationActivity : BaseActivity
    {
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
			SetContentView (Resource.Layout.Registration);

			FindViewById<TextView> (Resource.Id.tv_main_title).Typeface = CustomFonts.RobotoRegular;
			FindViewById<TextView> (Resource.Id.tv_main_subtitle).Typeface = CustomFonts.RobotoRegular;
			FindViewById<TextView> (Resource.Id.tv_btn_student).Typeface = CustomFonts.RobotoMedium;
			FindViewById<TextView> (Resource.Id.tv_btn_parent).Typeface = CustomFonts.RobotoMedium;
        }

        [Export("goToSchoolSearchPage")]
        public void GoToSchoolSearchPage(View v)
        {
            // The flag is written before the next screen starts, because the following screens
            // read UserIsParent in OnCreate and when saving the chosen school.
            Settings.UserIsParent = false;
            StartActivity(typeof(SchoolSearchActivity));
        }

        [Export("goToParentPage")]
        public void GoToParentPage(View v)
        {
            Settings.UserIsParent = true;
            StartActivity(typeof(ParentActivity));
        }
    }
}
