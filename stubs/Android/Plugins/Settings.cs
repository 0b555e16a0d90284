// Stand-in for the Xam.Plugins.Settings plug-in (not served by any registry here): a real
// key/value store kept in a JSON file, so values survive a relaunch. The file's path is
// CrossSettings.FilePath.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue);
        bool AddOrUpdateValue<T>(string key, T value);
    }
}

namespace Plugin.Settings
{
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        private static JsonFileSettings _current;

        /// <summary>
        /// Where the values are kept; setting it makes the next Current read that file.
        /// </summary>
        public static string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; _current = null; }
        }
        private static string _filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sohappy-settings.json");

        public static ISettings Current
        {
            get { return _current ?? (_current = new JsonFileSettings(FilePath)); }
        }

        private sealed class JsonFileSettings : ISettings
        {
            private readonly string _path;
            private readonly Dictionary<string, JToken> _values;

            public JsonFileSettings(string path)
            {
                _path = path;
                _values = File.Exists(path)
                    ? JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(path)) ?? new Dictionary<string, JToken>()
                    : new Dictionary<string, JToken>();
            }

            public T GetValueOrDefault<T>(string key, T defaultValue)
            {
                lock (_values)
                    return _values.TryGetValue(key, out var value) ? value.ToObject<T>() : defaultValue;
            }

            public bool AddOrUpdateValue<T>(string key, T value)
            {
                lock (_values)
                {
                    // Any value Json.NET can serialize is stored here, and null is kept as a JSON
                    // null; the real plug-in accepts only a fixed set of simple types and throws
                    // ArgumentException for any other type.
                    _values[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                    var dir = Path.GetDirectoryName(Path.GetFullPath(_path));
                    Directory.CreateDirectory(dir);
                    File.WriteAllText(_path, JsonConvert.SerializeObject(_values, Formatting.Indented));
                }
                return true;
            }
        }
    }
}
