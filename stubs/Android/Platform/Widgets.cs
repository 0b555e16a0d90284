// Stand-in for Mono.Android's Android.Widget: text, image and layout views, lists, grids, spinners,
// seek bars, adapters and toasts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidStandIn;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string _text;

        private Toast(string text) { _text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // The context and duration are ignored here, unlike Android.
            return new Toast(text);
        }

        public void Show()
        {
            // Nothing is displayed; the text is only appended under a lock to the shared
            // Host.Toasts list.
            lock (Host.Toasts)
                Host.Toasts.Add(_text);
        }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Text = AppResources.Text(attrs?.GetAttributeValue(null, "text")) ?? "";
        }

        public string Text { get; set; } = "";

        public Typeface Typeface { get; set; }

        internal Color? TextColor { get; private set; }

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }

        internal override string Details()
        {
            return "\"" + Text + "\"" + (TextColor != null ? " [color=" + TextColor + "]" : "");
        }
    }

    public class Button : TextView
    {
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal bool SingleLine { get; private set; }

        internal int MinLines { get; private set; } = 1;

        public void SetSingleLine(bool singleLine)
        {
            SingleLine = singleLine;
        }

        public void SetMinLines(int minLines)
        {
            MinLines = minLines;
        }

        internal override string Details()
        {
            return base.Details() + (SingleLine ? " [single-line]" : MinLines > 1 ? " [lines=" + MinLines + "]" : "");
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        /// <summary>Reads android:src or app:srcCompat ("@drawable/x").</summary>
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            ImageResource = AppResources.Reference(attrs?.GetAttributeValue(null, "src") ?? attrs?.GetAttributeValue(null, "srcCompat"));
        }

        internal int ImageResource { get; private set; }

        /// <summary>Set by the URL image helper once a download succeeded.</summary>
        internal string ImageUrl { get; set; }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
            ImageUrl = null;
        }

        internal override string Details()
        {
            if (ImageUrl != null)
                return "[image=" + ImageUrl + "]";
            return ImageResource == 0 ? "[no image]" : "[image=" + (AppResources.Name("Drawable", ImageResource) ?? AppResources.Name("Mipmap", ImageResource) ?? ImageResource.ToString()) + "]";
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            public float Weight { get; set; }
        }
    }

    public class ProgressBar : View
    {
        private int _progress;

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if (int.TryParse(attrs?.GetAttributeValue(null, "max"), out var max))
                Max = max;
            if (int.TryParse(attrs?.GetAttributeValue(null, "progress"), out var progress))
                _progress = Math.Clamp(progress, 0, Max);
        }

        /// <summary>
        /// Setting Max here leaves the current progress as it is, while Android's setMax clamps
        /// progress down to the new maximum.
        /// </summary>
        public int Max { get; set; } = 100;

        public int Progress
        {
            get { return _progress; }
            set { SetProgress(value, false); }
        }

        internal void SetProgress(int value, bool fromUser)
        {
            value = Math.Clamp(value, 0, Max);
            if (value == _progress)
                return;
            _progress = value;
            OnProgressChanged(fromUser);
        }

        internal virtual void OnProgressChanged(bool fromUser) { }

        internal override string Details()
        {
            return "[progress " + _progress + "/" + Max + "]";
        }
    }

    public class SeekBar : ProgressBar
    {
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        internal override void OnProgressChanged(bool fromUser)
        {
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, Progress, fromUser));
        }

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser)
            {
                SeekBar = seekBar;
                Progress = progress;
                FromUser = fromUser;
            }

            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        /// <summary>Raised by NotifyDataSetChanged; the views showing the adapter rebuild their rows.</summary>
        internal event Action Changed;

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return Java.Lang.Object.From(this[position]);
        }
    }

    public class ArrayAdapter : BaseAdapter
    {
        private readonly Context _context;
        private readonly int _resource;
        internal readonly List<object> Items;

        internal ArrayAdapter(Context context, int textViewResourceId, IEnumerable<object> objects)
        {
            AppResources.Layout(textViewResourceId);
            _context = context;
            _resource = textViewResourceId;
            Items = objects.ToList();
        }

        /// <summary>An adapter over the string-array resource, each row built from the given layout.</summary>
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            return new ArrayAdapter(context, textViewResId, AppResources.StringArray(textArrayResId));
        }

        public void SetDropDownViewResource(int resource)
        {
            AppResources.Layout(resource);
        }

        public override int Count { get { return Items.Count; } }

        public override Java.Lang.Object GetItem(int position)
        {
            return Java.Lang.Object.From(Items[position]);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>The row layout's TextView (its root or first one) showing the item's text.</summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(_context).Inflate(_resource, parent, false);
            // The first TextView anywhere in the row is used; Android's ArrayAdapter, when given
            // no field id, requires the row's root view itself to be a TextView and throws
            // otherwise.
            var text = view.Traverse().OfType<TextView>().FirstOrDefault()
                ?? throw new Java.Lang.IllegalStateException("ArrayAdapter requires the resource ID to be a TextView");
            text.Text = Items[position]?.ToString() ?? "";
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
            : base(context, textViewResourceId, objects.Cast<object>()) { }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
            : base(context, textViewResourceId, objects.Cast<object>()) { }

        public int GetPosition(T item)
        {
            return Items.IndexOf(item);
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        private BaseAdapter _adapter;
        private EventHandler<ItemSelectedEventArgs> _itemSelected;

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public BaseAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                if (_adapter != null)
                    _adapter.Changed -= DataChanged;
                _adapter = value;
                if (value != null)
                    value.Changed += DataChanged;
                OnDataChanged(true);
            }
        }

        private void DataChanged()
        {
            OnDataChanged(false);
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected
        {
            add { _itemSelected += value; OnSelectionListenerAdded(); }
            remove { _itemSelected -= value; }
        }

        internal bool HasSelectionListener { get { return _itemSelected != null; } }

        public Java.Lang.Object GetItemAtPosition(int position)
        {
            // A position at or past Count gives null here; Android's AdapterView passes any
            // non-negative position on to the adapter, so ArrayAdapter throws
            // IndexOutOfBoundsException there.
            return _adapter == null || position < 0 || position >= _adapter.Count ? null : _adapter.GetItem(position);
        }

        /// <summary>Asks the adapter for every row's view (no recycling), as the list lays itself out.</summary>
        internal virtual void OnDataChanged(bool newAdapter)
        {
            // Each change rebuilds every row, always passing a null convertView; Android builds
            // only the rows on screen and reuses scrolled-off rows through convertView.
            RemoveAllViews();
            var count = _adapter?.Count ?? 0;
            for (var i = 0; i < count; i++)
                AddRow(_adapter.GetView(i, null, this));
        }

        internal void AddRow(View row)
        {
            row.ParentGroup?.RemoveView(row);
            AddView(row);
        }

        internal virtual void OnSelectionListenerAdded() { }

        internal void FireItemSelected(View view, int position)
        {
            _itemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }

        /// <summary>A tap on the row at this position.</summary>
        internal virtual void TapRow(int position)
        {
            var row = GetChildAt(position) ?? throw new ArgumentOutOfRangeException(nameof(position), "No row " + position);
            ItemClick?.Invoke(this, new ItemClickEventArgs(position));
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class GridView : AdapterView
    {
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>
    /// Shows the selected entry's view. Like Android's layout pass, it reports ItemSelected for the
    /// current selection once a handler is attached, and again whenever the selection changes.
    /// </summary>
    public class Spinner : AdapterView
    {
        private int _selected = -1;
        private int _reported = -1;
        private bool _checkPosted;

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int SelectedItemPosition { get { return _selected; } }

        internal IEnumerable<string> Entries
        {
            get
            {
                for (var i = 0; i < (Adapter?.Count ?? 0); i++)
                    yield return Adapter.GetItem(i)?.ToString();
            }
        }

        public void SetSelection(int position)
        {
            if (position < 0 || position >= (Adapter?.Count ?? 0))
                return;
            _selected = position;
            ShowSelected();
        }

        internal override void OnDataChanged(bool newAdapter)
        {
            var count = Adapter?.Count ?? 0;
            if (newAdapter)
            {
                _reported = -1;
                _selected = count > 0 ? 0 : -1;
            }
            else if (_selected >= count)
            {
                _selected = count - 1;
            }
            ShowSelected();
        }

        private void ShowSelected()
        {
            RemoveAllViews();
            if (_selected >= 0)
                AddRow(Adapter.GetView(_selected, null, this));
            ScheduleSelectionCheck();
        }

        internal override void OnSelectionListenerAdded()
        {
            ScheduleSelectionCheck();
        }

        private void ScheduleSelectionCheck()
        {
            if (_checkPosted)
                return;
            _checkPosted = true;
            UiThread.Instance.Post(_ =>
            {
                _checkPosted = false;
                if (HasSelectionListener && _selected >= 0 && _selected != _reported)
                {
                    _reported = _selected;
                    FireItemSelected(GetChildAt(0), _selected);
                }
            }, null);
        }

        internal override void TapRow(int position)
        {
            SetSelection(position);
        }

        internal override string Details()
        {
            var entries = Entries.Select((e, i) => i == _selected ? "*" + e + "*" : e);
            return "[" + string.Join(" | ", entries) + "]";
        }
    }
}
