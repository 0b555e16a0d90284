// Stand-in for Mono.Android's Android.Views (View, ViewGroup, LayoutInflater, menus) and
// Android.Views.InputMethods; plus the Android.Views.Animations and Android.Webkit namespaces.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using AndroidStandIn;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public class MotionEvent : Java.Lang.Object
    {
    }

    public class View : Java.Lang.Object
    {
        private EventHandler _click;

        public View(Context context)
        {
            Context = context;
        }

        /// <summary>Reads android:id, android:visibility and android:onClick from the layout.</summary>
        public View(Context context, IAttributeSet attrs) : this(context)
        {
            if (attrs == null)
                return;
            Id = AppResources.Reference(attrs.GetAttributeValue(null, "id"));
            switch (attrs.GetAttributeValue(null, "visibility"))
            {
                case "invisible": Visibility = ViewStates.Invisible; break;
                case "gone": Visibility = ViewStates.Gone; break;
            }
            OnClickName = attrs.GetAttributeValue(null, "onClick");
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; private set; }

        public int Id { get; set; }

        public virtual ViewStates Visibility { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click
        {
            add { _click += value; }
            remove { _click -= value; }
        }

        /// <summary>The layout's android:onClick method name, if any.</summary>
        internal string OnClickName { get; set; }

        internal ViewGroup ParentGroup { get; set; }

        internal bool HasClickHandlers { get { return _click != null || OnClickName != null; } }

        internal DecorView Root
        {
            get
            {
                View v = this;
                while (v.ParentGroup != null)
                    v = v.ParentGroup;
                return v as DecorView;
            }
        }

        /// <summary>Visible, every parent visible, and attached to a window that is shown.</summary>
        public virtual bool IsShown
        {
            get
            {
                for (View v = this; v != null; v = v.ParentGroup)
                    if (v.Visibility != ViewStates.Visible)
                        return false;
                return Root?.IsLive == true;
            }
        }

        public IBinder WindowToken
        {
            get { var root = Root; return root != null && root.IsLive ? root : null; }
        }

        public bool HasFocus
        {
            get
            {
                for (var v = Root?.Focused; v != null; v = v.ParentGroup)
                    if (v == this)
                        return true;
                return false;
            }
        }

        public bool RequestFocus()
        {
            var root = Root;
            // Any visible view under a window can take focus here; Android also refuses focus to a
            // view that is not focusable and returns false.
            if (root == null || Visibility != ViewStates.Visible)
                return false;
            root.Focused = this;
            return true;
        }

        public bool RequestFocusFromTouch()
        {
            return RequestFocus();
        }

        internal void ClearFocus()
        {
            var root = Root;
            if (root != null && HasFocus)
                root.Focused = null;
        }

        public View FindViewById(int id)
        {
            return Traverse().FirstOrDefault(v => v.Id == id);
        }

        /// <summary>Casts like Android: a view of another type throws InvalidCastException.</summary>
        public T FindViewById<T>(int id) where T : View
        {
            return FindViewById(id).JavaCast<T>();
        }

        public View FindViewWithTag(Java.Lang.Object tag)
        {
            return Traverse().FirstOrDefault(v => tag != null && tag.Equals(v.Tag));
        }

        /// <summary>This view and its descendants, in tree order.</summary>
        internal IEnumerable<View> Traverse()
        {
            yield return this;
            foreach (var child in Children)
                foreach (var v in child.Traverse())
                    yield return v;
        }

        internal virtual IReadOnlyList<View> Children { get { return Array.Empty<View>(); } }

        /// <summary>A tap: the layout's onClick method on the view's activity, else the Click handlers.</summary>
        internal void PerformClick()
        {
            if (OnClickName != null)
            {
                var target = (object)(Context as Android.App.Activity) ?? Host.Current;
                var method = target?.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .FirstOrDefault(m => m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name == OnClickName);
                if (method == null)
                    throw new Java.Lang.IllegalStateException("Could not find method " + OnClickName + "(View) in the activity for android:onClick");
                try
                {
                    method.Invoke(target, new object[] { this });
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
            _click?.Invoke(this, EventArgs.Empty);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // Always false here; Android's View.onTouchEvent returns true for a clickable or
            // long-clickable view that consumes the touch.
            return false;
        }

        /// <summary>What the device prints after the view's id and type.</summary>
        internal virtual string Details()
        {
            return "";
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal override IReadOnlyList<View> Children { get { return _children; } }

        public int ChildCount { get { return _children.Count; } }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < _children.Count ? _children[index] : null;
        }

        public void AddView(View child)
        {
            if (child.ParentGroup != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.ParentGroup = this;
            _children.Add(child);
        }

        public void AddView(View child, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            AddView(child);
        }

        public void RemoveView(View child)
        {
            if (_children.Remove(child))
                child.ParentGroup = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in _children)
                child.ParentGroup = null;
            _children.Clear();
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    /// <summary>
    /// The top of a window: an activity's content or a dialog. Its views are attached (shown, with a
    /// window token) while the window is live; it keeps the window's focused view.
    /// </summary>
    internal sealed class DecorView : ViewGroup, IBinder
    {
        public DecorView(Android.App.Activity owner) : base(owner)
        {
            Owner = owner;
        }

        public Android.App.Activity Owner { get; }

        /// <summary>False once the activity is destroyed or the dialog dismissed.</summary>
        public bool IsLive { get; set; } = true;

        public View Focused { get; set; }
    }

    /// <summary>Builds views from Resources/layout files.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context _context;

        internal LayoutInflater(Context context)
        {
            _context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var xml = AppResources.Layout(resource);
            if (xml.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(xml, root);
                return root;
            }
            // With a root and attachToRoot false, Android builds LayoutParams from the root and
            // the layout_* attributes and sets them on the view; this stub sets none, so
            // LayoutParameters stays null.
            var view = Build(xml);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private View Build(XElement element)
        {
            if (element.Name.LocalName == "include")
            {
                var layout = AppResources.Layout(AppResources.Reference((string)element.Attribute("layout")));
                var included = Build(layout);
                // Only id and visibility on the include tag override the included root here;
                // Android also applies the include's layout_* attributes.
                var attrs = new XmlAttributes(element);
                var id = attrs.GetAttributeValue(null, "id");
                if (id != null)
                    included.Id = AppResources.Reference(id);
                var visibility = attrs.GetAttributeValue(null, "visibility");
                if (visibility != null)
                    included.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                return included;
            }
            var type = AppResources.ViewType(element.Name.LocalName);
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) })
                ?? throw new InvalidOperationException("Binary XML: " + type.FullName + " has no (Context, IAttributeSet) constructor");
            View view;
            // An exception from the view's constructor is rethrown as it is, while Android wraps
            // it in an InflateException.
            try
            {
                view = (View)ctor.Invoke(new object[] { _context, new XmlAttributes(element) });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (view is ViewGroup group)
                AddChildren(element, group);
            return view;
        }

        private void AddChildren(XElement element, ViewGroup group)
        {
            foreach (var child in element.Elements())
            {
                // The tag is skipped, so nothing gets focus from it; on Android a requestFocus
                // element makes its parent view request focus.
                if (child.Name.LocalName == "requestFocus")
                    continue;
                if (child.Name.LocalName == "include" && AppResources.Layout(AppResources.Reference((string)child.Attribute("layout"))).Name.LocalName == "merge")
                    AddChildren(AppResources.Layout(AppResources.Reference((string)child.Attribute("layout"))), group);
                else
                    group.AddView(Build(child));
            }
        }
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        View ActionView { get; }
        bool IsVisible { get; }
        IMenuItem SetVisible(bool visible);
    }

    internal sealed class OptionsMenu : IMenu
    {
        public readonly List<OptionsMenuItem> Items = new List<OptionsMenuItem>();

        public IMenuItem FindItem(int id)
        {
            return Items.FirstOrDefault(i => i.ItemId == id);
        }
    }

    internal sealed class OptionsMenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        public string Title { get; set; }
        public View ActionView { get; set; }
        public bool IsVisible { get; set; } = true;

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            return this;
        }
    }

    /// <summary>Reads Resources/menu files: items' id, title, visible and action view class.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        private readonly Android.App.Activity _activity;

        internal MenuInflater(Android.App.Activity activity)
        {
            _activity = activity;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            Inflate(AppResources.MenuFile(menuRes), (OptionsMenu)menu);
        }

        private void Inflate(XElement xml, OptionsMenu menu)
        {
            foreach (var e in xml.Elements())
            {
                if (e.Name.LocalName == "group")
                {
                    Inflate(e, menu);
                    continue;
                }
                if (e.Name.LocalName != "item")
                    continue;
                var attrs = new XmlAttributes(e);
                // Only id, title, visible and actionViewClass are read here; attributes such as
                // icon, showAsAction and checkable are ignored, unlike Android's MenuInflater.
                var item = new OptionsMenuItem
                {
                    ItemId = AppResources.Reference(attrs.GetAttributeValue(null, "id")),
                    Title = AppResources.Text(attrs.GetAttributeValue(null, "title")) ?? "",
                    IsVisible = attrs.GetAttributeValue(null, "visible") != "false",
                };
                var actionViewClass = attrs.GetAttributeValue(null, "actionViewClass");
                if (actionViewClass != null)
                {
                    var type = AppResources.ViewType(actionViewClass);
                    var view = (View)Activator.CreateInstance(type, _activity);
                    view.ParentGroup = _activity.Decor;
                    if (view is Android.Support.V7.Widget.SearchView search)
                        search.MenuItem = item;
                    item.ActionView = view;
                }
                menu.Items.Add(item);
            }
        }
    }
}

namespace Android.Views.InputMethods
{
    using Android.OS;

    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    /// <summary>No soft keyboard here; hiding it only needs a window token, as on Android.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            return windowToken != null;
        }
    }
}

namespace Android.Views.Animations
{
    /// <summary>The app imports this namespace (AllergyGridAdapter.cs) without using a type from it.</summary>
    public abstract class Animation : Java.Lang.Object
    {
    }
}

namespace Android.Webkit
{
    /// <summary>The app imports this namespace (StepsFragment.cs) without using a type from it.</summary>
    public class WebView : Android.Views.View
    {
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
