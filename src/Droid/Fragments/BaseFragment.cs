/*
 * Shared base for the app's fragments. OnCreate looks up the current activity as a MainActivity
 * and resolves the DataManager from the TinyIoC container, so subclasses must call base.OnCreate
 * before they use MainContext or DataManager. MainContext is null when the current activity is not
 * a MainActivity.
 */
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Views;
using sohAPPy.Droid.Activities;
using sohAPPy.Shared;
using TinyIoC;
using Plugin.CurrentActivity;
using Android.Content;

namespace sohAPPy.Droid.Fragments
{
    public class BaseFragment : Fragment
    {
        public View PageView;

        public MainActivity MainContext;
        
        public DataManager DataManager;

        public override void OnCreate(Bundle savedInstanceState)
        {
            MainContext = CrossCurrentActivity.Current.Activity as MainActivity;
            DataManager = TinyIoCContainer.Current.Resolve<DataManager>();
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
    }
}
