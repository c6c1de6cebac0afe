// Stand-in for Mono.Android's Android.Content: no Android here. Shared preferences are kept as
// Android keeps them, one XML file a name under shared_prefs/ in the data folder: ANDROID_DATA
// where it is set, else the folder of the running program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    /// <summary>
    /// Each call here builds a new SharedPreferences that is read afresh from the file, and the
    /// mode is ignored. Android instead hands back one shared instance for each name.
    /// </summary>
    public abstract class Context
    {
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            var data = Environment.GetEnvironmentVariable("ANDROID_DATA") ?? AppContext.BaseDirectory;
            return new SharedPreferences(Path.Combine(data, "shared_prefs", name + ".xml"));
        }
    }

    public enum FileCreationMode { Private = 0 }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    sealed class SharedPreferences : ISharedPreferences
    {
        readonly string path;
        readonly Dictionary<string, string> values;

        public SharedPreferences(string path)
        {
            this.path = path;
            values = File.Exists(path)
                ? XDocument.Load(path).Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value)
                : new Dictionary<string, string>();
        }

        public string GetString(string key, string defValue) => values.TryGetValue(key, out var value) ? value : defValue;

        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, string> changes = new Dictionary<string, string>();

            public Editor(SharedPreferences prefs) { this.prefs = prefs; }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                changes[key] = value;
                return this;
            }

            public bool Commit()
            {
                foreach (var change in changes) prefs.values[change.Key] = change.Value;
                Directory.CreateDirectory(Path.GetDirectoryName(prefs.path));
                using var file = File.CreateText(prefs.path);
                new XDocument(new XElement("map", prefs.values.Select(v => new XElement("string", new XAttribute("name", v.Key), v.Value))))
                    .Save(file);
                // This stub always returns true, and a failed write throws. Android returns false
                // when the write fails.
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80 }

    public enum ScreenOrientation { Portrait = 1 }

    public enum Permission { Denied = -1, Granted = 0 }
}
