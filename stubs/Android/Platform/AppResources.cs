// Stand-in for Android's packaged resources (aapt output): the app's Resource class is read by
// reflection and the resource files are read from the app directory (Resources/, Assets/, manifest).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.Res;
using Android.Util;

namespace AndroidStandIn
{
    internal static class AppResources
    {
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        private static Assembly _app;
        private static Dictionary<string, Dictionary<string, int>> _ids;
        private static Dictionary<string, Dictionary<int, string>> _names;
        private static Dictionary<string, XElement> _values;
        private static readonly Dictionary<string, XElement> _files = new Dictionary<string, XElement>();
        private static Dictionary<string, Type> _viewTypes;

        /// <summary>The app's assembly; found by its Resource class when the host did not set it.</summary>
        public static Assembly App
        {
            get
            {
                if (_app == null)
                    _app = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a != typeof(AppResources).Assembly && FindResourceClass(a) != null)
                        ?? throw new InvalidOperationException("No app assembly with a Resource class is loaded");
                return _app;
            }
            set
            {
                _app = value;
                _ids = null;
                _names = null;
                _values = null;
                _viewTypes = null;
                lock (_files)
                    _files.Clear();
            }
        }

        private static Type FindResourceClass(Assembly a)
        {
            try
            {
                return a.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            }
            catch (ReflectionTypeLoadException)
            {
                return null;
            }
        }

        private static void LoadIds()
        {
            if (_ids != null)
                return;
            var ids = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
            var names = new Dictionary<string, Dictionary<int, string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var nested in FindResourceClass(App).GetNestedTypes())
            {
                var byName = new Dictionary<string, int>();
                var byId = new Dictionary<int, string>();
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int) && f.IsLiteral))
                {
                    var value = (int)f.GetRawConstantValue();
                    byName[f.Name] = value;
                    byId.TryAdd(value, f.Name);
                }
                ids[nested.Name] = byName;
                names[nested.Name] = byId;
            }
            _names = names;
            _ids = ids;
        }

        /// <summary>The constant Resource.{kind}.{name}, or 0 when there is none.</summary>
        public static int TryId(string kind, string name)
        {
            LoadIds();
            return _ids.TryGetValue(kind, out var map) && map.TryGetValue(name, out var id) ? id : 0;
        }

        public static int Id(string kind, string name)
        {
            var id = TryId(kind, name);
            if (id == 0)
                throw new Resources.NotFoundException("No resource Resource." + kind + "." + name);
            return id;
        }

        /// <summary>The name of Resource.{kind}'s constant with this value, or null.</summary>
        public static string Name(string kind, int id)
        {
            LoadIds();
            return _names.TryGetValue(kind, out var map) && map.TryGetValue(id, out var name) ? name : null;
        }

        public static string RequireName(string kind, int id)
        {
            return Name(kind, id) ?? throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is not a " + kind);
        }

        public static string Directory
        {
            get { return Host.AppDirectory; }
        }

        /// <summary>Resources/{folder}/{name}.axml (or .xml), the name matched ignoring case.</summary>
        public static XElement ResourceFile(string folder, string name)
        {
            var key = folder + "/" + name;
            lock (_files)
            {
                if (_files.TryGetValue(key, out var cached))
                    return cached;
                var dir = Path.Combine(Directory, "Resources", folder);
                var file = System.IO.Directory.Exists(dir)
                    ? System.IO.Directory.GetFiles(dir).FirstOrDefault(f =>
                        string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)
                        && (f.EndsWith(".axml", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
                    : null;
                if (file == null)
                    throw new Resources.NotFoundException("No resource file Resources/" + folder + "/" + name + ".axml");
                return _files[key] = XDocument.Load(file).Root;
            }
        }

        public static XElement Layout(int id)
        {
            return ResourceFile("layout", RequireName("Layout", id));
        }

        public static XElement MenuFile(int id)
        {
            return ResourceFile("menu", RequireName("Menu", id));
        }

        /// <summary>Resources/values/*.xml entries, keyed "kind/name" (style names with '.' also as '_').</summary>
        private static XElement Value(string kind, string name)
        {
            if (_values == null)
            {
                var values = new Dictionary<string, XElement>(StringComparer.Ordinal);
                var dir = Path.Combine(Directory, "Resources", "values");
                if (System.IO.Directory.Exists(dir))
                    foreach (var file in System.IO.Directory.GetFiles(dir, "*.xml"))
                        foreach (var e in XDocument.Load(file).Root.Elements())
                        {
                            var n = (string)e.Attribute("name");
                            if (n == null)
                                continue;
                            var k = e.Name.LocalName == "item" ? (string)e.Attribute("type") ?? "item" : e.Name.LocalName;
                            values[k + "/" + n] = e;
                            values[k + "/" + n.Replace('.', '_')] = e;
                        }
                _values = values;
            }
            return _values.TryGetValue(kind + "/" + name, out var v) ? v : null;
        }

        public static XElement RequireValue(string kind, string name)
        {
            return Value(kind, name) ?? throw new Resources.NotFoundException("No <" + kind + " name=\"" + name + "\"> in Resources/values");
        }

        public static bool StyleExists(string name)
        {
            return Value("style", name) != null;
        }

        public static string[] StringArray(int id)
        {
            var name = RequireName("Array", id);
            var e = Value("string-array", name) ?? RequireValue("array", name);
            return e.Elements("item").Select(i => Text(i.Value)).ToArray();
        }

        public static int Color(int id)
        {
            return ParseColorValue(RequireValue("color", RequireName("Color", id)).Value.Trim());
        }

        private static int ParseColorValue(string value)
        {
            if (value.StartsWith("@color/"))
                return ParseColorValue(RequireValue("color", value.Substring(7)).Value.Trim());
            return Android.Graphics.Color.ParseColor(value).ToArgb();
        }

        /// <summary>A text attribute: "@string/x" is looked up in the values, anything else is literal.</summary>
        public static string Text(string value)
        {
            if (value == null)
                return null;
            if (value.StartsWith("@string/"))
                return Text(RequireValue("string", value.Substring(8)).Value);
            return value.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
        }

        /// <summary>"@+id/x", "@id/x", "@drawable/x", "@layout/x"... as the app's Resource constant.</summary>
        public static int Reference(string value)
        {
            // Framework references starting with "@android:" give 0 in this stub, unlike Android,
            // where they resolve to the framework's resource ids.
            if (string.IsNullOrEmpty(value) || !value.StartsWith("@") || value.StartsWith("@android:"))
                return 0;
            var slash = value.IndexOf('/');
            if (slash < 0)
                throw new Resources.NotFoundException("Bad resource reference " + value);
            var kind = value.Substring(1, slash - 1).TrimStart('+');
            return Id(char.ToUpperInvariant(kind[0]) + kind.Substring(1), value.Substring(slash + 1));
        }

        public static string PackageName
        {
            get { return (string)Manifest.Attribute("package") ?? ""; }
        }

        /// <summary>The application's label, shown as an action bar's default title.</summary>
        public static string AppLabel
        {
            get
            {
                var label = (string)Manifest.Element("application")?.Attribute(AndroidNs + "label");
                return label == null ? "" : Text(label);
            }
        }

        private static XElement Manifest
        {
            get
            {
                lock (_files)
                {
                    if (_files.TryGetValue("manifest", out var m))
                        return m;
                    var path = Path.Combine(Directory, "Properties", "AndroidManifest.xml");
                    return _files["manifest"] = File.Exists(path) ? XDocument.Load(path).Root : new XElement("manifest");
                }
            }
        }

        /// <summary>
        /// A layout element's view type: an undotted name is Android.Widget.X or Android.Views.X, a
        /// dotted one the .NET type of that full name ignoring case (the stand-in's or the app's).
        /// </summary>
        public static Type ViewType(string element)
        {
            if (_viewTypes == null)
            {
                var types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                foreach (var t in typeof(AppResources).Assembly.GetTypes().Concat(App.GetTypes()))
                    if (t.IsPublic && typeof(Android.Views.View).IsAssignableFrom(t) && !t.IsAbstract)
                        types[t.FullName] = t;
                _viewTypes = types;
            }
            // An undotted name tries only Android.Widget and then Android.Views, and every lookup
            // ignores case; Android's inflater also tries android.webkit and android.app and
            // matches class names exactly.
            if (!element.Contains('.'))
            {
                if (_viewTypes.TryGetValue("Android.Widget." + element, out var widget) || _viewTypes.TryGetValue("Android.Views." + element, out widget))
                    return widget;
            }
            else if (_viewTypes.TryGetValue(element, out var type))
            {
                return type;
            }
            throw new InvalidOperationException("Binary XML: Error inflating class " + element);
        }
    }

    /// <summary>A layout element's attributes, looked up by local name (android: namespace first).</summary>
    internal sealed class XmlAttributes : IAttributeSet
    {
        public readonly XElement Element;

        public XmlAttributes(XElement element) { Element = element; }

        public string GetAttributeValue(string namespaceUri, string name)
        {
            if (namespaceUri != null)
                return (string)Element.Attribute(XName.Get(name, namespaceUri));
            // A null namespace tries the android: attribute first and then any attribute with that
            // local name in any namespace; Android's AttributeSet takes null to mean an attribute
            // with no namespace.
            return (string)Element.Attribute(AppResources.AndroidNs + name)
                ?? Element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
        }
    }
}
