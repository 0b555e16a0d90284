/*
 * A confirmation dialog whose title, text and buttons come from the layout; this code only sets
 * fonts and wires up the buttons. OK calls AddSchool(null) on the current activity, which must be
 * a MySchoolsActivity, and then dismisses the dialog; Cancel only dismisses it.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using sohAPPy.Droid.Activities;
using sohAPPy.Droid.Helpers;

namespace sohAPPy.Droid.Fragments
{
	public class ChangeSchoolAlertDialogFragment : DialogFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            // The style is set before base.OnCreate builds the dialog; a theme of 0 lets the
            // platform pick one for the Normal style.
            SetStyle(DialogFragmentStyle.Normal, 0);
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.FragmentDialogAlert, container, false);

            TextView tvTitle = view.FindViewById<TextView>(Resource.Id.tvDialogFragmentTitle);
            tvTitle.Typeface = CustomFonts.RobotoMedium;

            TextView tvContent = view.FindViewById<TextView>(Resource.Id.tvDialogFragmentContent);
            tvContent.Typeface = CustomFonts.RobotoRegular;

            TextView btnOk = view.FindViewById<TextView>(Resource.Id.btnOk);
            btnOk.Typeface = CustomFonts.RobotoMedium;

            TextView btnCancel = view.FindViewById<TextView>(Resource.Id.btnCancel);
            btnCancel.Typeface = CustomFonts.RobotoMedium;

            // CrossCurrentActivity resolves the foreground activity at click time, not the
            // activity that created the dialog.
            btnOk.Click += (sender, e) =>
            {
                (Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity as MySchoolsActivity).AddSchool (null);
                Dismiss();
            };

            btnCancel.Click += (sender, e) =>
            {
                Dismiss();
            };


            return view;
        }
	}
}
