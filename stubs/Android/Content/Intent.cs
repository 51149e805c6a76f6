// Stand-in for android.content.Intent (Android.Content.Intent of Mono.Android): what to start (an activity of
// the app by its type, or an action with data for an outside app) and the extras handed over.
using System;
using System.Collections.Generic;
using Android.OS;
using Uri = Android.Net.Uri;

namespace Android.Content
{
    public class Intent : Java.Lang.Object, IParcelable
    {
        internal const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        internal const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        internal const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        internal const string CategoryLauncher = "android.intent.category.LAUNCHER";
        internal const string ExtraIntent = "android.intent.extra.INTENT";
        internal const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraInitialIntents = "android.intent.extra.INITIAL_INTENTS";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraStream = "android.intent.extra.STREAM";

        Bundle extras;
        readonly List<string> categories = new List<string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>An intent for the app's activity of that type.</summary>
        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
            Component = new ComponentName(packageContext.PackageName, type.FullName);
        }

        public Intent(Intent o)
        {
            Action = o.Action;
            Data = o.Data;
            Type = o.Type;
            Component = o.Component;
            ComponentType = o.ComponentType;
            categories.AddRange(o.categories);
            if (o.extras != null)
                extras = new Bundle(o.extras);
        }

        /// <summary>The app's activity class this intent names, if any.</summary>
        internal Type ComponentType { get; set; }

        public string Action { get; private set; }
        public Uri Data { get; private set; }
        public string Type { get; private set; }
        public ComponentName Component { get; private set; }

        /// <summary>A copy of the extras, or null when there are none.</summary>
        public Bundle Extras => extras == null ? null : new Bundle(extras);

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Uri data)
        {
            Data = data;
            Type = null;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            Data = null;
            return this;
        }

        public Intent SetDataAndType(Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            ComponentType = null;
            return this;
        }

        /// <summary>
        /// The package name is ignored here and nothing is stored, unlike Android, which limits the
        /// intent to that package.
        /// </summary>
        public Intent SetPackage(string packageName)
        {
            return this;
        }

        /// <summary>
        /// The flags are ignored here and never stored, unlike Android, which keeps them on the
        /// intent to steer how the activity is started.
        /// </summary>
        public Intent SetFlags(ActivityFlags flags)
        {
            return this;
        }

        internal Intent AddCategory(string category)
        {
            categories.Add(category);
            return this;
        }

        Bundle Put(string name, object value)
        {
            if (extras == null)
                extras = new Bundle();
            extras.Put(name, value);
            return extras;
        }

        public Intent PutExtra(string name, string value)
        {
            Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, IParcelable value)
        {
            Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, IParcelable[] value)
        {
            Put(name, value);
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras?.GetString(name);
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return extras?.Get(name) is bool value ? value : defaultValue;
        }

        internal object GetExtra(string name)
        {
            return extras?.Get(name);
        }

        /// <summary>The system's chooser: lets the user pick which app handles the target.</summary>
        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            if (title != null)
                chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (categories.Count > 0) parts.Add("cat=[" + string.Join(",", categories) + "]");
            if (Data != null) parts.Add("dat=" + Data);
            if (Type != null) parts.Add("typ=" + Type);
            if (Component != null) parts.Add("cmp=" + Component.PackageName + "/" + Component.ClassName);
            if (extras != null) parts.Add("(has extras)");
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    /// <summary>
    /// Only these two of Android's activity flags are defined in this stub.
    /// </summary>
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        NewTask = 0x10000000,
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }
        public string ClassName { get; }
    }
}
