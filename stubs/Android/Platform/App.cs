// Stand-in for Mono.Android's Android.App: the application, activities and their task stack,
// options menus, fragments and dialog fragments, the busy (progress) dialog and the search manager.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidStandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    public enum DialogFragmentStyle
    {
        Normal = 0,
        NoTitle = 1,
        NoFrame = 2,
        NoInput = 3,
    }

    public class Application : Context
    {
        public Application() { }

        public Application(IntPtr javaReference, JniHandleOwnership transfer) { }

        /// <summary>The running application (null before the host launched the app).</summary>
        public static Context Context { get; internal set; }

        public virtual void OnCreate() { }

        /// <summary>Raised with the activity in front (null when none) whenever it changes.</summary>
        internal event Action<Activity> FrontActivityChanged;

        internal void RaiseFrontActivityChanged(Activity front)
        {
            FrontActivityChanged?.Invoke(front);
        }
    }

    public class Activity : Context
    {
        private Result _resultCode = Result.Canceled;

        public Activity()
        {
            Decor = new DecorView(this);
            FragmentManager = new FragmentManager(this);
        }

        internal DecorView Decor { get; }

        internal OptionsMenu OptionsMenu { get; private set; }

        internal ActivityAttribute Attribute { get; set; }

        internal Activity Caller { get; set; }

        internal int RequestCode { get; set; } = -1;

        public bool IsFinishing { get; internal set; }

        public FragmentManager FragmentManager { get; }

        public MenuInflater MenuInflater { get { return new MenuInflater(this); } }

        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(this); } }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnDestroy() { }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }

        public virtual bool OnPrepareOptionsMenu(IMenu menu) { return true; }

        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void SetContentView(int layoutResID)
        {
            Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Decor, true);
        }

        public View FindViewById(int id)
        {
            return Decor.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Decor.FindViewById<T>(id);
        }

        public void StartActivity(Type type)
        {
            ActivityStack.Start(this, type, -1);
        }

        public void StartActivityForResult(Type type, int requestCode)
        {
            ActivityStack.Start(this, type, requestCode);
        }

        public void SetResult(Result resultCode)
        {
            _resultCode = resultCode;
        }

        public void Finish()
        {
            ActivityStack.Finish(this);
        }

        internal void PerformCreate()
        {
            OnCreate(null);
            if (IsFinishing)
                return;
            OptionsMenu = new OptionsMenu();
            if (OnCreateOptionsMenu(OptionsMenu))
                OnPrepareOptionsMenu(OptionsMenu);
            else
                OptionsMenu = null;
        }

        internal void PerformDestroy()
        {
            (this as Android.Support.V4.App.FragmentActivity)?.SupportFragmentManager.DestroyAll();
            FragmentManager.DestroyAll();
            Decor.IsLive = false;
            OnDestroy();
        }

        internal void DeliverResultTo(Activity caller)
        {
            caller.OnActivityResult(RequestCode, _resultCode, null);
        }
    }

    /// <summary>The task: activities bottom to top, the last one in front.</summary>
    internal static class ActivityStack
    {
        public static readonly List<Activity> Activities = new List<Activity>();

        public static Application App { get; set; }

        public static Activity Top { get { return Activities.LastOrDefault(); } }

        public static void Start(Activity caller, Type type, int requestCode)
        {
            var attribute = type.GetCustomAttribute<ActivityAttribute>()
                ?? throw new InvalidOperationException("Unable to find explicit activity class " + type.FullName + "; have you declared this activity ([Activity])?");
            if (attribute.Theme != null && attribute.Theme.StartsWith("@style/") && !AppResources.StyleExists(attribute.Theme.Substring(7)))
                throw new Android.Content.Res.Resources.NotFoundException("No style " + attribute.Theme + " in Resources/values");
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Attribute = attribute;
            activity.Caller = caller;
            activity.RequestCode = requestCode;
            var below = Top;
            Activities.Add(activity);
            if (below != null && below.Attribute.NoHistory)
                UiThread.Instance.Post(_ => below.Finish(), null);
            App?.RaiseFrontActivityChanged(activity);
            // OnCreate and the options menu run before StartActivity returns, unlike Android,
            // where starting an activity only schedules it and the new activity is created after
            // the caller's current work.
            activity.PerformCreate();
        }

        public static void Finish(Activity activity)
        {
            if (activity.IsFinishing)
                return;
            activity.IsFinishing = true;
            // The activity leaves the stack, its result reaches the caller and OnDestroy runs
            // before Finish returns, unlike Android, where finish only schedules this.
            Activities.Remove(activity);
            var caller = activity.Caller;
            if (caller != null && activity.RequestCode >= 0 && !caller.IsFinishing)
                activity.DeliverResultTo(caller);
            App?.RaiseFrontActivityChanged(Top);
            activity.PerformDestroy();
        }

        /// <summary>Finishes the activity and all below it, bottom first.</summary>
        public static void FinishAffinity(Activity activity)
        {
            var index = Activities.IndexOf(activity);
            foreach (var a in Activities.Take(index + 1).ToList())
                Finish(a);
            Finish(activity);
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public Android.Content.Res.Resources Resources
        {
            get { return Activity?.Resources ?? throw new Java.Lang.IllegalStateException("Fragment not attached to Activity"); }
        }

        internal string Tag { get; set; }

        public Bundle Arguments { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnDestroy() { }
    }

    /// <summary>Shown over its activity (OnCreate, then OnCreateView with the activity's inflater) until Dismiss.</summary>
    public class DialogFragment : Fragment
    {
        internal DecorView Window { get; set; }

        /// <summary>
        /// Style and theme are ignored in this stub; Android applies them to the dialog's window.
        /// </summary>
        public void SetStyle(DialogFragmentStyle style, int theme) { }

        public int Show(FragmentTransaction transaction, string tag)
        {
            transaction.Add(this, tag);
            return transaction.Commit();
        }

        public void Dismiss()
        {
            Activity?.FragmentManager.RemoveNow(this);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly Activity _activity;
        internal readonly List<Fragment> Added = new List<Fragment>();

        internal FragmentManager(Activity activity)
        {
            _activity = activity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        public Fragment FindFragmentByTag(string tag)
        {
            return Added.LastOrDefault(f => f.Tag == tag);
        }

        /// <summary>The dialog fragment shown in front, if any.</summary>
        internal DialogFragment ShownDialog
        {
            get { return Added.OfType<DialogFragment>().LastOrDefault(d => d.Window != null); }
        }

        internal void AddNow(Fragment fragment, string tag)
        {
            if (_activity.IsFinishing)
                return;
            fragment.Activity = _activity;
            fragment.Tag = tag;
            Added.Add(fragment);
            fragment.OnCreate(null);
            if (fragment is DialogFragment dialog)
            {
                var window = new DecorView(_activity);
                var view = dialog.OnCreateView(_activity.LayoutInflater, null, null);
                if (view != null)
                    window.AddView(view);
                dialog.Window = window;
            }
        }

        internal void RemoveNow(Fragment fragment)
        {
            if (!Added.Remove(fragment))
                return;
            if (fragment is DialogFragment dialog && dialog.Window != null)
            {
                dialog.Window.IsLive = false;
                dialog.Window = null;
            }
            fragment.OnDestroy();
        }

        internal void DestroyAll()
        {
            foreach (var f in Added.ToList())
                RemoveNow(f);
        }
    }

    /// <summary>Runs its operations on the UI thread after the current work, as Android's commit does.</summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private readonly List<Action> _ops = new List<Action>();

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        internal FragmentTransaction Add(Fragment fragment, string tag)
        {
            _ops.Add(() => _manager.AddNow(fragment, tag));
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            _ops.Add(() => _manager.RemoveNow(fragment));
            return this;
        }

        /// <summary>Back then dismisses the dialog this transaction shows.</summary>
        public FragmentTransaction AddToBackStack(string name)
        {
            return this;
        }

        public int Commit()
        {
            var ops = _ops.ToList();
            UiThread.Instance.Post(_ => ops.ForEach(op => op()), null);
            // This stub always returns 0, unlike Android, where commit returns the back-stack
            // entry's identifier after addToBackStack and a negative number otherwise.
            return 0;
        }
    }

    /// <summary>The busy dialog: the device shows its message while it is shown.</summary>
    public class ProgressDialog : Java.Lang.Object
    {
        private readonly Context _context;

        public ProgressDialog(Context context, int theme)
        {
            if (theme != 0)
                AppResources.RequireValue("style", AppResources.RequireName("Style", theme));
            _context = context;
        }

        internal string Message { get; private set; } = "";

        internal Activity Owner { get { return _context as Activity; } }

        public void SetMessage(string message)
        {
            Message = message;
        }

        /// <summary>
        /// The flag is ignored in this stub; in Android it decides whether Back cancels the dialog.
        /// </summary>
        public void SetCancelable(bool flag) { }

        public void Show()
        {
            lock (Host.BusyDialogs)
                if (!Host.BusyDialogs.Contains(this))
                    Host.BusyDialogs.Add(this);
        }

        public void Dismiss()
        {
            lock (Host.BusyDialogs)
                Host.BusyDialogs.Remove(this);
        }
    }

    public class SearchManager : Java.Lang.Object
    {
    }
}
