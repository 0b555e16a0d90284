// Stand-in for the Android support libraries (Xamarin.Android.Support.*): v4 fragments, view pager
// and compat helpers; v7 AppCompat activity, action bar, toolbar, search view, card view and
// widgets; design Snackbar, FloatingActionButton and TabLayout; and Custom Tabs.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }

        public Android.Content.Res.Resources Resources
        {
            get { return Activity?.Resources ?? throw new Java.Lang.IllegalStateException("Fragment not attached to Activity"); }
        }

        internal View InflatedView { get; set; }

        public Bundle Arguments { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnDestroy() { }
    }

    public class FragmentActivity : Activity
    {
        private FragmentManager _supportFragmentManager;

        public FragmentManager SupportFragmentManager
        {
            get { return _supportFragmentManager ?? (_supportFragmentManager = new FragmentManager(this)); }
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _activity;
        private readonly List<(Fragment Fragment, ViewGroup Container)> _added = new List<(Fragment, ViewGroup)>();

        internal FragmentManager(FragmentActivity activity)
        {
            _activity = activity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        /// <summary>Replaces the fragments in the activity's container view with this id.</summary>
        internal void ReplaceNow(int containerViewId, Fragment fragment)
        {
            if (_activity.IsFinishing)
                return;
            var container = _activity.FindViewById(containerViewId) as ViewGroup
                ?? throw new ArgumentException("No view found for id 0x" + containerViewId.ToString("x") + " (" + AppResources.Name("Id", containerViewId) + ") for fragment " + fragment.GetType().Name);
            foreach (var old in _added.Where(a => a.Container == container).Select(a => a.Fragment).ToList())
                RemoveNow(old);
            AddNow(fragment, container);
        }

        /// <summary>OnCreate, then OnCreateView; the view goes into the container.</summary>
        internal void AddNow(Fragment fragment, ViewGroup container)
        {
            fragment.Activity = _activity;
            _added.Add((fragment, container));
            fragment.OnCreate(null);
            var view = fragment.OnCreateView(_activity.LayoutInflater, container, null);
            fragment.InflatedView = view;
            if (view != null)
            {
                view.ParentGroup?.RemoveView(view);
                container.AddView(view);
            }
        }

        internal void RemoveNow(Fragment fragment)
        {
            var index = _added.FindIndex(a => a.Fragment == fragment);
            if (index < 0)
                return;
            var container = _added[index].Container;
            _added.RemoveAt(index);
            if (fragment.InflatedView != null)
                container.RemoveView(fragment.InflatedView);
            fragment.OnDestroy();
        }

        internal void DestroyAll()
        {
            foreach (var a in _added.ToList())
                RemoveNow(a.Fragment);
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

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _ops.Add(() => _manager.ReplaceNow(containerViewId, fragment));
            return this;
        }

        public int Commit()
        {
            var ops = _ops.ToList();
            UiThread.Instance.Post(_ => ops.ForEach(op => op()), null);
            return 0;
        }
    }

    public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
            Manager = fm;
        }

        internal FragmentManager Manager { get; }

        public abstract Fragment GetItem(int position);
    }

    public static class ActivityCompat
    {
        /// <summary>Finishes this activity and every activity below it in the task.</summary>
        public static void FinishAffinity(Activity activity)
        {
            ActivityStack.FinishAffinity(activity);
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        /// <summary>The colour resource's value from Resources/values.</summary>
        public static int GetColor(Context context, int id)
        {
            return AppResources.Color(id);
        }
    }
}

namespace Android.Support.V4.View
{
    using Android.Support.V4.App;
    using View = Android.Views.View;

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }
    }

    /// <summary>Shows the current page: the adapter's fragment for it, created (OnCreate, OnCreateView) on first show.</summary>
    public class ViewPager : ViewGroup
    {
        private PagerAdapter _adapter;
        private readonly Dictionary<int, Fragment> _pages = new Dictionary<int, Fragment>();

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Raised with the new current item.</summary>
        internal event Action<int> PageSelected;

        public int OffscreenPageLimit { get; set; } = 1;

        public int CurrentItem { get; private set; }

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                foreach (var page in _pages.Values)
                    (_adapter as FragmentStatePagerAdapter)?.Manager.RemoveNow(page);
                _pages.Clear();
                _adapter = value;
                CurrentItem = 0;
                ShowCurrent();
            }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0)
                return;
            item = Math.Clamp(item, 0, _adapter.Count - 1);
            if (item == CurrentItem && ChildCount > 0)
                return;
            CurrentItem = item;
            ShowCurrent();
            PageSelected?.Invoke(item);
        }

        private void ShowCurrent()
        {
            RemoveAllViews();
            if (!(_adapter is FragmentStatePagerAdapter adapter) || adapter.Count == 0)
                return;
            if (!_pages.TryGetValue(CurrentItem, out var fragment))
            {
                fragment = adapter.GetItem(CurrentItem);
                _pages[CurrentItem] = fragment;
                adapter.Manager.AddNow(fragment, this);
            }
            else if (fragment.InflatedView != null)
            {
                AddView(fragment.InflatedView);
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return true;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }
    }
}

namespace Android.Support.V7.App
{
    using Android.Support.V4.App;
    using Toolbar = Android.Support.V7.Widget.Toolbar;

    public class AppCompatActivity : FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
        }
    }

    /// <summary>The toolbar set as action bar: title (the app's label until set) and the Up arrow.</summary>
    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar(Toolbar toolbar)
        {
            Toolbar = toolbar;
            Title = AppResources.AppLabel;
        }

        internal Toolbar Toolbar { get; }

        internal bool ShowTitle { get; private set; } = true;

        internal bool HomeAsUp { get; private set; }

        public string Title { get; set; }

        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
            ShowTitle = showTitle;
        }

        public void SetHomeButtonEnabled(bool enabled) { }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            HomeAsUp = showHomeAsUp;
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayoutCompat : ViewGroup
    {
        public LinearLayoutCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CardView : FrameLayout
    {
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public float CardElevation { get; set; }

        internal override string Details()
        {
            return CardElevation != 0 ? "[elevation=" + CardElevation + "]" : "";
        }
    }

    public class AppCompatEditText : EditText
    {
        public AppCompatEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>
    /// A menu item's action view. It is shown only while expanded and while its menu item is
    /// visible; setting the query raises QueryTextChange when the text changes.
    /// </summary>
    public class SearchView : LinearLayoutCompat
    {
        public SearchView(Context context) : this(context, null) { }

        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal Android.Views.OptionsMenuItem MenuItem { get; set; }

        internal bool Expanded { get; private set; }

        public string QueryHint { get; set; }

        public string Query { get; private set; } = "";

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        public override bool IsShown
        {
            get { return Expanded && (MenuItem == null || MenuItem.IsVisible) && base.IsShown; }
        }

        public void OnActionViewExpanded()
        {
            Expanded = true;
        }

        /// <summary>Clears the query (reported as a text change) and the focus, then collapses.</summary>
        public void OnActionViewCollapsed()
        {
            SetQuery("");
            ClearFocus();
            Expanded = false;
        }

        internal void SetQuery(string query)
        {
            if (query == Query)
                return;
            Query = query;
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, query));
        }

        internal override string Details()
        {
            return "\"" + Query + "\" [hint=" + QueryHint + "]";
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText)
            {
                Handled = handled;
                NewText = newText;
            }

            public bool Handled { get; set; }
            public string NewText { get; }
        }
    }
}

namespace Android.Support.Design.Widget
{
    using Android.Support.V4.View;
    using View = Android.Views.View;

    /// <summary>One snackbar is shown at a time, in its view's window, until dismissed or replaced.</summary>
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2;

        private Snackbar(View view, string text)
        {
            View = view;
            Text = text;
        }

        internal View View { get; }
        internal string Text { get; }
        internal string ActionText { get; private set; }
        internal Action<View> Action { get; private set; }

        public static Snackbar Make(View view, string text, int duration)
        {
            if (view == null)
                throw new Java.Lang.IllegalArgumentException("No suitable parent found from the given view. Please provide a valid view.");
            return new Snackbar(view, text);
        }

        public Snackbar SetAction(string text, Action<View> clickHandler)
        {
            ActionText = text;
            Action = clickHandler;
            return this;
        }

        public Snackbar SetActionTextColor(Color color)
        {
            return this;
        }

        public void Show()
        {
            Host.Snackbar = this;
        }

        public void Dismiss()
        {
            if (Host.Snackbar == this)
                Host.Snackbar = null;
        }
    }

    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void Show()
        {
            Visibility = ViewStates.Visible;
        }

        public void Hide()
        {
            Visibility = ViewStates.Gone;
        }
    }

    /// <summary>Tabs titled by a view pager's adapter; the selected tab follows the pager and moves it.</summary>
    public class TabLayout : FrameLayout
    {
        private ViewPager _pager;

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal List<string> Titles { get; } = new List<string>();

        internal int Selected { get; private set; }

        public void SetupWithViewPager(ViewPager viewPager)
        {
            if (_pager != null)
                _pager.PageSelected -= OnPageSelected;
            _pager = viewPager;
            Titles.Clear();
            var adapter = viewPager?.Adapter;
            for (var i = 0; i < (adapter?.Count ?? 0); i++)
                Titles.Add(adapter.GetPageTitleFormatted(i)?.ToString() ?? "");
            Selected = viewPager?.CurrentItem ?? 0;
            if (viewPager != null)
                viewPager.PageSelected += OnPageSelected;
        }

        private void OnPageSelected(int position)
        {
            Selected = position;
        }

        internal void SelectTab(int index)
        {
            if (index < 0 || index >= Titles.Count)
                throw new ArgumentOutOfRangeException(nameof(index), "No tab " + index);
            Selected = index;
            _pager?.SetCurrentItem(index, true);
        }

        internal override string Details()
        {
            return "[" + string.Join(" | ", Titles.Select((t, i) => i == Selected ? "*" + t + "*" : t)) + "]";
        }
    }
}

namespace Android.Support.CustomTabs
{
    public class CustomTabsIntent : Java.Lang.Object
    {
        /// <summary>Opens the URL; the device prints it as opened.</summary>
        public void LaunchUrl(Context context, Android.Net.Uri url)
        {
            Host.OpenedUrl = url.ToString();
        }

        public class Builder : Java.Lang.Object
        {
            public Builder SetToolbarColor(int color)
            {
                return this;
            }

            public Builder SetCloseButtonIcon(Bitmap icon)
            {
                return this;
            }

            public CustomTabsIntent Build()
            {
                return new CustomTabsIntent();
            }
        }
    }
}
