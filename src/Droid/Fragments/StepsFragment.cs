/*
 * Inflates the steps page, whose text comes from the layout, and sets the Roboto Regular font on
 * the one text view it looks up.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using sohAPPy.Droid.Helpers;

namespace sohAPPy.Droid.Fragments
{
    public class StepsFragment : BaseFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.StepsFragmentPage, container, false);

            // Only tvSteps is restyled; any other views keep the layout's font.
            view.FindViewById<TextView>(Resource.Id.tvSteps).Typeface = CustomFonts.RobotoRegular;

            return view;
        }
    }
}
