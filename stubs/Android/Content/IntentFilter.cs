// Stand-in for android.content.IntentFilter (Android.Content.IntentFilter of Mono.Android): the actions a
// registered receiver takes.
using System.Collections.Generic;

namespace Android.Content
{
    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();

        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            actions.Add(action);
        }

        public void AddAction(string action)
        {
            actions.Add(action);
        }

        /// <summary>
        /// Only the action is compared here, whereas Android's IntentFilter matching also weighs
        /// data, type and categories.
        /// </summary>
        internal bool Matches(Intent intent)
        {
            return intent.Action != null && actions.Contains(intent.Action);
        }
    }
}
