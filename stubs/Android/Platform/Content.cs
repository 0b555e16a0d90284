// Stand-in for Mono.Android's Android.Content, Android.Content.Res, Android.OS, Android.Util,
// Android.Graphics and Android.Net: contexts, resources, assets, colours, fonts, bitmaps and URIs.
using System;
using System.IO;
using AndroidStandIn;

namespace Android.Content
{
    using Android.Content.Res;

    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string SearchService = "search";

        public virtual Resources Resources { get { return Resources.Instance; } }

        public virtual string PackageName { get { return AppResources.PackageName; } }

        public virtual AssetManager Assets { get { return AssetManager.Instance; } }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case SearchService: return new Android.App.SearchManager();
                default: return null;
            }
        }
    }

    public class Intent : Java.Lang.Object
    {
    }
}

namespace Android.Content.Res
{
    using Android.Util;

    public sealed class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        /// <summary>
        /// Density is fixed at 2 here, unlike Android, which reports the running device's screen
        /// density.
        /// </summary>
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { Density = 2f };

        /// <summary>"package:type/name" (or "type/name") as the app's Resource.{Type}.{name}; 0 when absent.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            // Any package before the colon is dropped and defPackage is ignored, so every lookup
            // resolves against the app's own resources; Android uses the package to choose whose
            // resources to search.
            var colon = name.IndexOf(':');
            if (colon >= 0)
                name = name.Substring(colon + 1);
            var slash = name.IndexOf('/');
            var type = slash >= 0 ? name.Substring(0, slash) : defType;
            if (slash >= 0)
                name = name.Substring(slash + 1);
            if (string.IsNullOrEmpty(type) || name.Length == 0)
                return 0;
            return AppResources.TryId(char.ToUpperInvariant(type[0]) + type.Substring(1), name);
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    /// <summary>The app's Assets folder.</summary>
    public sealed class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();

        internal string PathOf(string asset)
        {
            return Path.Combine(AppResources.Directory, "Assets", asset);
        }
    }
}

namespace Android.OS
{
    /// <summary>Values kept by key, as a fragment's arguments.</summary>
    public class Bundle : Java.Lang.Object
    {
        private readonly System.Collections.Generic.Dictionary<string, string> _strings = new System.Collections.Generic.Dictionary<string, string>();

        public void PutString(string key, string value)
        {
            _strings[key] = value;
        }

        public string GetString(string key)
        {
            return _strings.TryGetValue(key, out var value) ? value : null;
        }
    }

    public interface IBinder
    {
    }

    public enum BuildVersionCodes
    {
        N = 24,
    }

    public static class Build
    {
        public static class VERSION
        {
            public static string Codename { get { return "REL"; } }
            public static string Sdk { get { return ((int)SdkInt).ToString(); } }
            /// <summary>
            /// SdkInt is always N (24) here, and Sdk is "24", unlike Android, which reports the API
            /// level of the device the app runs on.
            /// </summary>
            public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.N; } }
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; }
    }
}

namespace Android.Graphics
{
    using Android.Content.Res;

    public struct Color
    {
        private readonly int _argb;

        public Color(int argb) { _argb = argb; }

        public static Color Red { get { return new Color(unchecked((int)0xFFFF0000)); } }

        /// <summary>"#RRGGBB" or "#AARRGGBB"; anything else throws, as on Android.</summary>
        public static Color ParseColor(string colorString)
        {
            // Only "#RRGGBB" and "#AARRGGBB" are accepted, so a colour name such as "red" throws
            // here, unlike Android's Color.parseColor, which also accepts a set of named colours.
            if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), System.Globalization.NumberStyles.HexNumber, null, out var v))
                return new Color(unchecked((int)(colorString.Length == 7 ? v | 0xFF000000 : v)));
            throw new Java.Lang.IllegalArgumentException("Unknown color " + colorString);
        }

        public int ToArgb() { return _argb; }

        public static implicit operator int(Color color) { return color._argb; }

        public override string ToString()
        {
            var v = unchecked((uint)_argb);
            return (v >> 24) == 0xFF ? "#" + (v & 0xFFFFFF).ToString("X6") : "#" + v.ToString("X8");
        }
    }

    public sealed class Typeface : Java.Lang.Object
    {
        internal string Asset { get; private set; }

        /// <summary>Throws when the font file is missing under the app's Assets, as on Android.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            if (!File.Exists(mgr.PathOf(path)))
                throw new Java.Lang.RuntimeException("Font asset not found " + path);
            return new Typeface { Asset = path };
        }
    }

    public sealed class Bitmap : Java.Lang.Object
    {
        internal string Name { get; set; }
    }

    public static class BitmapFactory
    {
        /// <summary>The drawable's bitmap; null when the id is no drawable (as a failed decode).</summary>
        public static Bitmap DecodeResource(Resources res, int id)
        {
            var name = AppResources.Name("Drawable", id) ?? AppResources.Name("Mipmap", id);
            return name == null ? null : new Bitmap { Name = name };
        }
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>The app imports this namespace (Allergic.cs) without using a type from it.</summary>
    public abstract class Drawable : Java.Lang.Object
    {
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        private readonly string _value;

        private Uri(string value) { _value = value; }

        public static Uri Parse(string uriString) { return new Uri(uriString); }

        public override string ToString() { return _value; }
    }
}
