// Stand-in for the Android libraries the app calls: BottomNavigationBar (BottomBar),
// SwipeListView (FortySevenDeg), PRAPinnedListView, UrlImageViewHelper (Koush), CircleImageView
// (Refractored.Controls) and the CurrentActivity plug-in. Only the members the app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace BottomNavigationBar.Listeners
{
    public interface IOnMenuTabClickListener
    {
        void OnMenuTabSelected(int menuItemId);
        void OnMenuTabReSelected(int menuItemId);
    }
}

namespace BottomNavigationBar
{
    using BottomNavigationBar.Listeners;

    /// <summary>
    /// A bar of tabs read from a menu resource, added to the bottom of the activity. The listener
    /// hears the selected tab as soon as it is set, then every tab tap.
    /// </summary>
    public class BottomBar : FrameLayout
    {
        private IOnMenuTabClickListener _listener;

        private BottomBar(Context context) : base(context) { }

        internal List<(int Id, string Title)> Tabs { get; } = new List<(int, string)>();

        internal int Selected { get; private set; }

        public int MaxFixedTabCount { get; set; }

        public static BottomBar Attach(Activity activity, Bundle savedInstanceState)
        {
            var bar = new BottomBar(activity);
            activity.Decor.AddView(bar);
            return bar;
        }

        public void SetItems(int menuRes)
        {
            Tabs.Clear();
            foreach (var item in AppResources.MenuFile(menuRes).Elements().Where(e => e.Name.LocalName == "item"))
            {
                var attrs = new XmlAttributes(item);
                Tabs.Add((AppResources.Reference(attrs.GetAttributeValue(null, "id")), AppResources.Text(attrs.GetAttributeValue(null, "title")) ?? ""));
            }
            Selected = 0;
        }

        /// <summary>
        /// Empty here, as are SetActiveTabColor and SetTypeFace: the library colors the tabs and
        /// sets their typeface, while this stub keeps neither.
        /// </summary>
        public void MapColorForTab(int tabPosition, string color) { }

        public void SetActiveTabColor(string activeTabColor) { }

        public void SetTypeFace(Typeface typeface) { }

        public void SetOnMenuTabClickListener(IOnMenuTabClickListener listener)
        {
            _listener = listener;
            if (listener != null && Tabs.Count > 0)
                listener.OnMenuTabSelected(Tabs[Selected].Id);
        }

        internal void TapTab(int index)
        {
            if (index < 0 || index >= Tabs.Count)
                throw new ArgumentOutOfRangeException(nameof(index), "No bottom tab " + index);
            if (index == Selected)
            {
                _listener?.OnMenuTabReSelected(Tabs[index].Id);
                return;
            }
            Selected = index;
            _listener?.OnMenuTabSelected(Tabs[index].Id);
        }

        internal override string Details()
        {
            return "[" + string.Join(" | ", Tabs.Select((t, i) => i == Selected ? "*" + t.Title + "*" : t.Title)) + "]";
        }
    }
}

namespace FortySevenDeg.SwipeListView
{
    public enum SwipeMode
    {
        Default,
        None,
    }

    public class SwipeListViewDismissedEventArgs : EventArgs
    {
        public SwipeListViewDismissedEventArgs(int[] reverseSortedPositions)
        {
            ReverseSortedPositions = reverseSortedPositions;
        }

        public int[] ReverseSortedPositions { get; }
    }

    /// <summary>A list whose rows can be swiped away (Dismissed), unless swiping is off.</summary>
    public class SwipeListView : ListView
    {
        private SwipeMode _mode = SwipeMode.Default;

        public SwipeListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<SwipeListViewDismissedEventArgs> Dismissed;

        public void SetSwipeMode(SwipeMode mode)
        {
            _mode = mode;
        }

        /// <summary>Resets a row view for reuse; rows here are never swiped half-way.</summary>
        public void Recycle(View convertView, int position) { }

        /// <summary>The row swiped away; false when swiping is off.</summary>
        internal bool Swipe(int position)
        {
            if (_mode == SwipeMode.None)
                return false;
            if (position < 0 || position >= ChildCount)
                throw new ArgumentOutOfRangeException(nameof(position), "No row " + position);
            Dismissed?.Invoke(this, new SwipeListViewDismissedEventArgs(new[] { position }));
            return true;
        }
    }
}

namespace PRAPinnedListView
{
    public interface IHeaderModel
    {
        bool IsSection { get; }
        int SectionPosition { get; }
        int ListPosition { get; }
    }

    /// <summary>Builds a list's rows: header rows for sections, item rows otherwise.</summary>
    public interface IListItemView<T>
    {
        View GetItemHeaderView(int position, View convertView, ViewGroup parent, T headerItem);
        View GetItemView(int position, View convertView, ViewGroup parent, T item);
    }

    public static class PRAService
    {
        private static readonly Dictionary<Type, object> _providers = new Dictionary<Type, object>();

        public static void Register<T>(T provider)
        {
            lock (_providers)
                _providers[typeof(T)] = provider;
        }

        internal static T Resolve<T>() where T : class
        {
            lock (_providers)
                return _providers.TryGetValue(typeof(T), out var p) ? (T)p
                    : throw new InvalidOperationException("No " + typeof(T).Name + " registered with PRAService");
        }
    }

    public class PRAListItemClickEventArg<T> : EventArgs
    {
        public PRAListItemClickEventArg(T item, int position)
        {
            Item = item;
            Position = position;
        }

        public T Item { get; }
        public int Position { get; }
    }

    /// <summary>A sectioned list; its rows come from the provider registered when the items are set.</summary>
    public class PRAListView : ListView
    {
        private readonly List<object> _items = new List<object>();

        public PRAListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PRAListItemClickEventArg<object>> PRAItemClick;

        public void SetItemSource<T>(IList<T> items) where T : IHeaderModel
        {
            var provider = PRAService.Resolve<IListItemView<T>>();
            _items.Clear();
            RemoveAllViews();
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i];
                _items.Add(item);
                AddRow(item.IsSection ? provider.GetItemHeaderView(i, null, this, item) : provider.GetItemView(i, null, this, item));
            }
        }

        internal override void TapRow(int position)
        {
            if (position < 0 || position >= _items.Count)
                throw new ArgumentOutOfRangeException(nameof(position), "No row " + position);
            PRAItemClick?.Invoke(this, new PRAListItemClickEventArg<object>(_items[position], position));
        }
    }
}

namespace Koush
{
    public static class UrlImageViewHelper
    {
        private static readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };

        /// <summary>
        /// Shows the placeholder, then downloads the URL; on success the view shows that image
        /// (recorded as its URL). The download counts as UI work until it is done.
        /// </summary>
        public static void SetUrlDrawable(ImageView imageView, string url, int defaultResource)
        {
            // Unlike the library, which caches downloaded images, every call here downloads again
            // and nothing is decoded; success only records the URL on the view, and a failed
            // download leaves the placeholder.
            imageView.SetImageResource(defaultResource);
            var ui = UiThread.Instance;
            ui.OperationStarted();
            _http.GetByteArrayAsync(url).ContinueWith(t =>
            {
                ui.Post(_ =>
                {
                    try
                    {
                        if (t.Status == System.Threading.Tasks.TaskStatus.RanToCompletion && t.Result.Length > 0)
                            imageView.ImageUrl = url;
                    }
                    finally
                    {
                        ui.OperationCompleted();
                    }
                }, null);
            }, TaskScheduler.Default);
        }
    }
}

namespace Refractored.Controls
{
    /// <summary>
    /// A plain ImageView here: the library draws its image cropped to a circle, which this stub
    /// does not.
    /// </summary>
    public class CircleImageView : ImageView
    {
        public CircleImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
        void Init(Application application);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        /// <summary>Follows the activity in front once Init has been given the application.</summary>
        private sealed class CurrentActivityImplementation : ICurrentActivity
        {
            private Application _application;

            public Activity Activity { get; set; }

            public void Init(Application application)
            {
                if (_application != null)
                    _application.FrontActivityChanged -= Follow;
                _application = application;
                application.FrontActivityChanged += Follow;
            }

            private void Follow(Activity front)
            {
                Activity = front;
            }
        }
    }
}
