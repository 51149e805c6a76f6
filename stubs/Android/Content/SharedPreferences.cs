// Stand-in for android.content.ISharedPreferences and ISharedPreferencesEditor (Android.Content of
// Mono.Android): key/value files of the app, kept as data/PACKAGE/shared_prefs/NAME.xml in the device's data
// folder (the format a phone uses), so a later start finds what an earlier one committed.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Stubs;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    /// <summary>One preferences file; the process keeps one instance per name, like Android.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static Dictionary<string, SharedPreferences> opened;

        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        SharedPreferences(string name)
        {
            path = Path.Combine(Device.AppDataFolder("shared_prefs"), name + ".xml");
            if (!File.Exists(path))
                return;
            // Only string and boolean entries are read. Any other element in an existing file is
            // dropped, and is gone from the file after the next commit rewrites it.
            foreach (var e in XDocument.Load(path).Root.Elements())
            {
                string key = (string)e.Attribute("name");
                if (e.Name == "string")
                    values[key] = e.Value;
                else if (e.Name == "boolean")
                    values[key] = (bool)e.Attribute("value");
            }
        }

        internal static SharedPreferences Get(string name)
        {
            if (opened == null)
                opened = new Dictionary<string, SharedPreferences>();
            lock (opened)
            {
                if (!opened.TryGetValue(name, out var preferences))
                    opened[name] = preferences = new SharedPreferences(name);
                return preferences;
            }
        }

        public string GetString(string key, string defValue)
        {
            lock (values)
                return values.TryGetValue(key, out var value) ? (string)value : defValue;
        }

        public bool GetBoolean(string key, bool defValue)
        {
            lock (values)
                return values.TryGetValue(key, out var value) ? (bool)value : defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        void Write()
        {
            var map = new XElement("map", values.Select(v => v.Value is bool b
                ? new XElement("boolean", new XAttribute("name", v.Key), new XAttribute("value", b ? "true" : "false"))
                : new XElement("string", new XAttribute("name", v.Key), (string)v.Value)));
            Device.Save(new XDocument(new XDeclaration("1.0", "utf-8", "yes"), map), path);
        }

        /// <summary>Changes are kept aside until Commit applies them (removals first) and writes the file.</summary>
        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences preferences;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            readonly List<string> removals = new List<string>();

            internal Editor(SharedPreferences preferences)
            {
                this.preferences = preferences;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                if (value == null)
                    return Remove(key);
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor Remove(string key)
            {
                removals.Add(key);
                return this;
            }

            /// <summary>
            /// Removals are always applied before puts. So calling PutString and then Remove on the
            /// same key keeps the value, whereas Android lets the last call win. The method always
            /// returns true, where Android returns false when the write fails.
            /// </summary>
            public bool Commit()
            {
                lock (preferences.values)
                {
                    foreach (string key in removals)
                        preferences.values.Remove(key);
                    foreach (var change in changes)
                        preferences.values[change.Key] = change.Value;
                    preferences.Write();
                }
                return true;
            }
        }
    }
}
