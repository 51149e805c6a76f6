// Stand-in for android.os.Bundle (Android.OS.Bundle of Mono.Android): values by key, handed between
// activities (intent extras, saved state) and to analytics.
using System.Collections.Generic;
using System.Linq;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle b)
        {
            foreach (var entry in b.map)
                map[entry.Key] = entry.Value;
        }

        internal void Put(string key, object value)
        {
            map[key] = value;
        }

        internal object Get(string key)
        {
            return map.TryGetValue(key, out var value) ? value : null;
        }

        public bool ContainsKey(string key)
        {
            return map.ContainsKey(key);
        }

        internal ICollection<string> KeySet()
        {
            return map.Keys.ToList();
        }

        public void PutString(string key, string value)
        {
            map[key] = value;
        }

        public string GetString(string key)
        {
            return Get(key) as string;
        }

        public string GetString(string key, string defaultValue)
        {
            return Get(key) as string ?? defaultValue;
        }

        public void PutStringArrayList(string key, IList<string> value)
        {
            map[key] = value?.ToList();
        }

        /// <summary>Like Android's: Bundle[{key=value, ...}], lists as [a, b].</summary>
        public override string ToString()
        {
            // Entries come in the dictionary's order, which need not match the order in which
            // Android's Bundle prints them.
            return "Bundle[{" + string.Join(", ", map.Select(e => e.Key + "=" + Show(e.Value))) + "}]";
        }

        static string Show(object value)
        {
            if (value is IEnumerable<string> list && !(value is string))
                return "[" + string.Join(", ", list) + "]";
            if (value is bool b)
                return b ? "true" : "false";
            return value?.ToString() ?? "null";
        }
    }

    /// <summary>An object that can be put in a bundle or an intent.</summary>
    public interface IParcelable
    {
    }
}
