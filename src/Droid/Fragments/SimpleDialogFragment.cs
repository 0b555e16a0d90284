/*
 * A one-button dialog whose title, text and button label are passed to NewInstance. The button
 * calls FinishRegistration on the current activity, which must be a SchoolSelectedActivity, and
 * then dismisses the dialog.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using sohAPPy.Droid.Activities;
using sohAPPy.Droid.Helpers;

namespace sohAPPy.Droid.Fragments
{
	public class SimpleDialogFragment : DialogFragment
    {
		/// <summary>
		/// Filled by NewInstance and then overwritten from Arguments in OnCreate, so the bundle is
		/// what the view finally shows.
		/// </summary>
		string _title;
		string _content;
		string _positiveButtonText;

		/// <summary>
		/// The values are also kept in the arguments bundle, so a fragment recreated by the system
		/// gets them again.
		/// </summary>
		public static SimpleDialogFragment NewInstance(string title, string content, string positiveButtonText) 
		{
			var arguments = new Bundle();
			arguments.PutString("title", title);
			arguments.PutString("content", content);
			arguments.PutString("positiveButtonText", positiveButtonText);
			return new SimpleDialogFragment 
			{ 
				_title = title , 
				_content = content,
				_positiveButtonText = positiveButtonText,
				Arguments = arguments
			};
		}

        public override void OnCreate(Bundle savedInstanceState)
        {
            SetStyle(DialogFragmentStyle.Normal, 0);
            base.OnCreate(savedInstanceState);
            // Arguments is set only by NewInstance; a fragment built with the plain constructor
            // has none, and this line fails.
            _title = Arguments.GetString("title");
            _content = Arguments.GetString("content");
            _positiveButtonText = Arguments.GetString("positiveButtonText");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.FragmentDialogAlertSimple, container, false);

            TextView tvTitle = view.FindViewById<TextView>(Resource.Id.tvDialogFragmentTitle);
            tvTitle.Typeface = CustomFonts.RobotoMedium;

            TextView tvContent = view.FindViewById<TextView>(Resource.Id.tvDialogFragmentContent);
            tvContent.Typeface = CustomFonts.RobotoRegular;

            TextView btnOk = view.FindViewById<TextView>(Resource.Id.btnOk);
            btnOk.Typeface = CustomFonts.RobotoMedium;

			// The texts are set after OnCreate has reloaded them, so a recreated dialog shows the
			// same values.
			tvTitle.Text = _title;
			tvContent.Text = _content;
			btnOk.Text = _positiveButtonText;

			// The activity is resolved at click time; any activity other than a
			// SchoolSelectedActivity makes this call throw a NullReferenceException.
			btnOk.Click += (sender, e) =>
            {
				(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity as SchoolSelectedActivity).FinishRegistration();
                Dismiss();
            };
						  
            return view;
        }
	}
}
