// The stand-in's host API (no Android counterpart): what the console device and the tests use to
// start the app, wait for the UI thread, act as the user's fingers and read the screen.
//
//   Host.AppDirectory            folder holding Resources/, Assets/, Properties/AndroidManifest.xml
//   Host.Launch(assembly)        (re)starts the app: [Application] class, OnCreate, main launcher activity
//   Host.Run(action)             runs on the UI thread, waits for idle, rethrows a UI-thread exception
//   Host.WaitIdle()              queue empty and no async-void operation outstanding (30 s at most)
//   Host.Current / IsClosed      activity in front (null when the app closed)
//   Host.Describe()              the screen as text
//   Fingers (each waits for idle; ids are names in the app's Resource.Id):
//     Tap(id)  TapRow(id, position)  Pick(id, position)  Type(id, text)  Slide(index, value)
//     Menu(id or "up")  BottomTab(index)  PagerTab(index)  Swipe(id, position)  Back()
//     DialogTap(id)  RunSnackbarAction()
//   Shown to the user: Toasts and OpenedUrl (the device clears them once printed), SnackbarText,
//   SnackbarAction, BusyMessage, DialogShown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
    public static class Host
    {
        public static string AppDirectory { get; set; } = AppContext.BaseDirectory;

        public static TimeSpan IdleTimeout { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>Toasts shown since the device last cleared the list.</summary>
        public static List<string> Toasts { get; } = new List<string>();

        /// <summary>The last URL opened in a custom tab (the device clears it once printed).</summary>
        public static string OpenedUrl { get; set; }

        internal static Snackbar Snackbar { get; set; }

        internal static readonly List<ProgressDialog> BusyDialogs = new List<ProgressDialog>();

        public static Activity Current { get { return OnUi(() => ActivityStack.Top); } }

        public static bool IsClosed { get { return Current == null; } }

        public static string SnackbarText { get { return OnUi(() => ShownSnackbar?.Text); } }

        public static string SnackbarAction { get { return OnUi(() => ShownSnackbar?.ActionText); } }

        public static string BusyMessage { get { return OnUi(() => ShownBusy.LastOrDefault()?.Message); } }

        public static bool DialogShown { get { return OnUi(() => ActivityStack.Top?.FragmentManager.ShownDialog != null); } }

        /// <summary>Kills any running instance and starts the app as a launcher tap does.</summary>
        public static void Launch(Assembly app)
        {
            try { UiThread.Instance.WaitIdle(IdleTimeout); } catch (Exception) { }
            Run(() =>
            {
                foreach (var old in ActivityStack.Activities)
                {
                    old.IsFinishing = true;
                    old.Decor.IsLive = false;
                }
                ActivityStack.Activities.Clear();
                lock (Toasts)
                    Toasts.Clear();
                lock (BusyDialogs)
                    BusyDialogs.Clear();
                Snackbar = null;
                OpenedUrl = null;
                AppResources.App = app;

                var appType = app.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
                var application = appType == null ? new Application()
                    : appType.GetConstructor(new[] { typeof(IntPtr), typeof(JniHandleOwnership) }) is ConstructorInfo jni
                        ? (Application)jni.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                        : (Application)Activator.CreateInstance(appType);
                Application.Context = application;
                ActivityStack.App = application;
                // A new application object is made and OnCreate runs again on every Launch, while
                // static state such as TinyIoCContainer.Current or a static HttpClient carries
                // over; on Android a restarted process begins with fresh statics and a single
                // Application.
                application.OnCreate();

                var main = app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                    ?? throw new InvalidOperationException("No [Activity(MainLauncher = true)] in " + app.GetName().Name);
                ActivityStack.Start(null, main, -1);
            });
        }

        public static void Run(Action action)
        {
            if (UiThread.Instance.IsCurrent)
            {
                action();
                return;
            }
            Exception error = null;
            UiThread.Instance.Post(_ =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }, null);
            WaitIdle();
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void WaitIdle()
        {
            UiThread.Instance.WaitIdle(IdleTimeout);
        }

        private static T OnUi<T>(Func<T> read)
        {
            T result = default;
            UiThread.Instance.Send(_ => result = read(), null);
            return result;
        }

        private static Activity Front
        {
            get { return ActivityStack.Top ?? throw new InvalidOperationException("The app is closed"); }
        }

        /// <summary>The window taking touches: the shown dialog, else the activity.</summary>
        private static ViewGroup FrontWindow
        {
            get { return (ViewGroup)Front.FragmentManager.ShownDialog?.Window ?? Front.Decor; }
        }

        private static T Find<T>(ViewGroup window, string id) where T : View
        {
            var value = AppResources.Id("Id", id);
            var view = window.Traverse().FirstOrDefault(v => v.Id == value && v.IsShown)
                ?? throw new InvalidOperationException("No view '" + id + "' on screen");
            return view as T ?? throw new InvalidOperationException("'" + id + "' is a " + view.GetType().Name + ", not a " + typeof(T).Name);
        }

        private static IEnumerable<T> Shown<T>() where T : View
        {
            return FrontWindow.Traverse().OfType<T>().Where(v => v.IsShown);
        }

        public static void Tap(string id)
        {
            Run(() => Press(Find<View>(FrontWindow, id)));
        }

        public static void DialogTap(string id)
        {
            Run(() => Press(Find<View>(Front.FragmentManager.ShownDialog?.Window ?? throw new InvalidOperationException("No dialog shown"), id)));
        }

        private static void Press(View view)
        {
            if (view is EditText)
                view.RequestFocusFromTouch();
            view.PerformClick();
        }

        public static void TapRow(string id, int position)
        {
            Run(() => Find<AdapterView>(FrontWindow, id).TapRow(position));
        }

        public static void Pick(string id, int position)
        {
            Run(() =>
            {
                var spinner = Find<Spinner>(FrontWindow, id);
                if (position < 0 || position >= (spinner.Adapter?.Count ?? 0))
                    throw new ArgumentOutOfRangeException(nameof(position), "No entry " + position);
                spinner.SetSelection(position);
            });
        }

        /// <summary>
        /// Types into a text field: by id name, or by its index among the shown text fields when
        /// id is a number; "search" (or empty) types into the open search view.
        /// </summary>
        public static void Type(string id, string text)
        {
            if (string.IsNullOrEmpty(id) || id == "search")
            {
                Android.Support.V7.Widget.SearchView search = null;
                Run(() =>
                {
                    search = Front.OptionsMenu?.Items.Select(i => i.ActionView).OfType<Android.Support.V7.Widget.SearchView>().FirstOrDefault(s => s.IsShown)
                        ?? throw new InvalidOperationException("No search field open");
                    search.RequestFocus();
                });
                // A search field reports each keystroke: the text is typed a letter at a time,
                // waiting for idle after each.
                for (var length = text.Length == 0 ? 0 : 1; length <= text.Length; length++)
                {
                    var query = text.Substring(0, length);
                    Run(() => search.SetQuery(query));
                }
                return;
            }
            Run(() =>
            {
                var field = int.TryParse(id, out var index)
                    ? Shown<EditText>().ElementAtOrDefault(index) ?? throw new InvalidOperationException("No text field " + index + " on screen")
                    : Find<EditText>(FrontWindow, id);
                field.RequestFocusFromTouch();
                field.Text = text;
            });
        }

        public static void Slide(int index, int value)
        {
            Run(() => (Shown<SeekBar>().ElementAtOrDefault(index) ?? throw new InvalidOperationException("No slider " + index + " on screen")).SetProgress(value, true));
        }

        /// <summary>Chooses a visible options-menu item by id name, or "up" for the action bar's Up arrow.</summary>
        public static void Menu(string id)
        {
            Run(() =>
            {
                var activity = Front;
                IMenuItem item;
                if (id == "up")
                {
                    if ((activity as Android.Support.V7.App.AppCompatActivity)?.SupportActionBar?.HomeAsUp != true)
                        throw new InvalidOperationException("No Up arrow on screen");
                    item = new OptionsMenuItem { ItemId = Android.Resource.Id.Home };
                }
                else
                {
                    var value = AppResources.Id("Id", id);
                    item = activity.OptionsMenu?.Items.FirstOrDefault(i => i.ItemId == value && i.IsVisible)
                        ?? throw new InvalidOperationException("No menu item '" + id + "' on screen");
                }
                activity.OnOptionsItemSelected(item);
            });
        }

        public static void BottomTab(int index)
        {
            Run(() => (Shown<BottomNavigationBar.BottomBar>().FirstOrDefault() ?? throw new InvalidOperationException("No bottom bar on screen")).TapTab(index));
        }

        public static void PagerTab(int index)
        {
            Run(() => (Shown<TabLayout>().FirstOrDefault() ?? throw new InvalidOperationException("No tabs on screen")).SelectTab(index));
        }

        /// <summary>Swipes a row away; false when the list refuses swipes.</summary>
        public static bool Swipe(string id, int position)
        {
            var swiped = false;
            Run(() => swiped = Find<FortySevenDeg.SwipeListView.SwipeListView>(FrontWindow, id).Swipe(position));
            return swiped;
        }

        /// <summary>The Back key: closes the shown dialog, else goes to the activity in front.</summary>
        public static void Back()
        {
            Run(() =>
            {
                var dialog = Front.FragmentManager.ShownDialog;
                // The dialog is dismissed whether or not it is cancelable and no cancel callback
                // runs, unlike Android, whose Back key cancels only a cancelable dialog.
                if (dialog != null)
                    dialog.Dismiss();
                else
                    Front.OnBackPressed();
            });
        }

        public static void RunSnackbarAction()
        {
            Run(() =>
            {
                var snackbar = ShownSnackbar;
                if (snackbar?.Action == null)
                    throw new InvalidOperationException("No snackbar action on screen");
                snackbar.Action(snackbar.View);
                snackbar.Dismiss();
            });
        }

        private static Snackbar ShownSnackbar
        {
            get
            {
                var root = Snackbar?.View.Root;
                return root != null && root.IsLive && root.Owner == ActivityStack.Top ? Snackbar : null;
            }
        }

        private static IEnumerable<ProgressDialog> ShownBusy
        {
            get
            {
                lock (BusyDialogs)
                    return BusyDialogs.Where(d => d.Owner == null || d.Owner == ActivityStack.Top).ToList();
            }
        }

        public static string Describe()
        {
            return OnUi(() =>
            {
                var activity = ActivityStack.Top;
                var sb = new StringBuilder();
                if (activity == null)
                {
                    sb.AppendLine("(app closed)");
                }
                else
                {
                    sb.Append('[').Append(activity.GetType().Name).Append(']');
                    var bar = (activity as Android.Support.V7.App.AppCompatActivity)?.SupportActionBar;
                    if (bar == null)
                        sb.Append(" no action bar");
                    else
                        sb.Append(bar.ShowTitle ? " title \"" + bar.Title + "\"" : " title hidden").Append(bar.HomeAsUp ? " (up)" : "");
                    sb.AppendLine();
                    var items = activity.OptionsMenu?.Items.Where(i => i.IsVisible).ToList();
                    if (items != null && items.Count > 0)
                        sb.AppendLine("menu: " + string.Join(" | ", items.Select(i => (AppResources.Name("Id", i.ItemId) ?? "?") + " \"" + i.Title + "\""
                            + (i.ActionView != null && i.ActionView.IsShown ? " " + Line(i.ActionView) : ""))));
                    foreach (var line in Lines(activity.Decor, 1))
                        sb.AppendLine(line);
                    var dialog = activity.FragmentManager.ShownDialog;
                    if (dialog != null)
                    {
                        sb.AppendLine("dialog:");
                        foreach (var line in Lines(dialog.Window, 1))
                            sb.AppendLine(line);
                    }
                    foreach (var busy in ShownBusy)
                        sb.AppendLine("busy: \"" + busy.Message + "\"");
                    var snackbar = ShownSnackbar;
                    if (snackbar != null)
                        sb.AppendLine("snackbar: \"" + snackbar.Text + "\"" + (snackbar.ActionText != null ? " [" + snackbar.ActionText + "]" : ""));
                }
                lock (Toasts)
                    foreach (var toast in Toasts)
                        sb.AppendLine("toast: \"" + toast + "\"");
                if (OpenedUrl != null)
                    sb.AppendLine("opened: " + OpenedUrl);
                return sb.ToString();
            });
        }

        /// <summary>The shown views under a view, indented; anonymous layouts are left out.</summary>
        private static IEnumerable<string> Lines(View view, int depth)
        {
            if (!view.IsShown)
                yield break;
            var pad = new string(' ', 2 * depth);
            var anonymous = view.Id == 0 && view is ViewGroup && !(view is AdapterView) && view.Details() == "";
            var childDepth = depth;
            if (!anonymous)
            {
                yield return pad + Line(view);
                childDepth = depth + 1;
            }
            if (view is Spinner)
                yield break;
            if (view is AdapterView list)
            {
                var rowPad = new string(' ', 2 * childDepth);
                for (var i = 0; i < list.ChildCount; i++)
                {
                    var prefix = "[" + i + "] ";
                    var rowLines = Lines(list.GetChildAt(i), 0).ToList();
                    yield return rowPad + prefix + (rowLines.Count > 0 ? rowLines[0] : "");
                    foreach (var l in rowLines.Skip(1))
                        yield return rowPad + new string(' ', prefix.Length) + l;
                }
                yield break;
            }
            foreach (var child in view.Children)
                foreach (var line in Lines(child, childDepth))
                    yield return line;
        }

        private static string Line(View view)
        {
            var name = view.Id != 0 ? (AppResources.Name("Id", view.Id) ?? view.Id.ToString()) + " " : "";
            var details = view.Details();
            var rows = view is AdapterView && !(view is Spinner) ? " (" + ((ViewGroup)view).ChildCount + " rows)" : "";
            var focused = view.Root?.Focused == view ? " [focused]" : "";
            return name + view.GetType().Name + rows + (details != "" ? " " + details : "") + focused;
        }
    }
}

namespace Android
{
    /// <summary>Android's own resource ids the app uses.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
        }
    }
}
