// The stand-in device's apps: the app's activities (their stack and lifecycle, started by link, launcher or
// intent, results handed back), the outside apps an intent can go to (printed "[intent] ..."; a result the
// user gives by a command), system services, broadcasts, runtime permissions (a request prints
// "[permission] ..." and waits for allow/deny), and the dialogs and popups on screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Widget;

namespace Stubs
{
    public static partial class Device
    {
        /// <summary>
        /// All state lives in static lists and dictionaries guarded by appsLock and rebuilt by
        /// ResetApps, while lifecycle calls run outside the lock, mostly inside work handed to
        /// Post. Launch and StartActivity push activities onto one stack whose top is on screen,
        /// and Finish and ReturnTo pop it, deliver results and bring the next one back. Permission
        /// prompts and awaited outside-app results queue in order and pause the top activity.
        /// AnswerPermission and AnswerResult answer them first in, first out, and
        /// ResumeAfterOverlay resumes the top only once both queues are empty.
        /// </summary>
        static readonly object appsLock = new object();
        static List<Activity> activities = new List<Activity>();
        static Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();
        static List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> receivers = new List<(Context, BroadcastReceiver, IntentFilter)>();
        static Dictionary<string, Intent> stickyBroadcasts = new Dictionary<string, Intent>();
        static List<PermissionPrompt> prompts = new List<PermissionPrompt>();
        static List<(Activity Caller, int RequestCode, string App)> awaitedResults = new List<(Activity, int, string)>();
        static List<Dialog> dialogs = new List<Dialog>();
        static List<PopupWindow> popups = new List<PopupWindow>();
        static Dictionary<string, string> pageAnswers = new Dictionary<string, string>();
        static int pendingLaunches;

        /// <summary>The process's own state back to nothing (a fresh process on the device).</summary>
        static void ResetApps()
        {
            lock (appsLock)
            {
                activities = new List<Activity>();
                services = new Dictionary<string, Java.Lang.Object>();
                receivers = new List<(Context, BroadcastReceiver, IntentFilter)>();
                prompts = new List<PermissionPrompt>();
                awaitedResults = new List<(Activity, int, string)>();
                dialogs = new List<Dialog>();
                popups = new List<PopupWindow>();
                pageAnswers = new Dictionary<string, string>();
                pendingLaunches = 0;
                // The system's connectivity broadcast is sticky: a receiver registered for it gets the last one at once.
                stickyBroadcasts = new Dictionary<string, Intent> { { Android.Net.ConnectivityManager.ConnectivityAction, new Intent(Android.Net.ConnectivityManager.ConnectivityAction) } };
            }
        }

        #region Activities
        /// <summary>The activity on top of the app's stack (the one on screen), or null.</summary>
        public static Activity TopActivity
        {
            get { lock (appsLock) return activities.LastOrDefault(); }
        }

        internal static bool IsTaskRoot(Activity activity)
        {
            lock (appsLock)
                return activities.FirstOrDefault() == activity;
        }

        /// <summary>The process starts (on the UI thread): routes the link, creates the Application, launches the first activity.</summary>
        static void Launch(string link)
        {
            var types = TypesOf(AppAssembly);
            Intent intent;
            if (link == null)
            {
                var launcher = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher ?? false)
                    ?? throw new InvalidOperationException("The app has no launcher activity");
                intent = new Intent(Intent.ActionMain);
                intent.AddCategory(Intent.CategoryLauncher);
                intent.ComponentType = launcher;
            }
            else
            {
                var uri = Android.Net.Uri.Parse(link);
                var target = types.FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>(false).Any(f => Takes(f, uri)));
                if (target == null)
                {
                    Event("intent", "VIEW " + link + " (browser)");
                    return;
                }
                intent = new Intent(Intent.ActionView, uri);
                intent.AddCategory(Intent.CategoryBrowsable);
                intent.ComponentType = target;
            }
            Event("activity", "start " + intent.ComponentType.Name);
            Android.Runtime.ResourceIdManager.UpdateIdValues();
            var applicationType = types.FirstOrDefault(t => t.IsDefined(typeof(ApplicationAttribute), false));
            var application = applicationType == null ? new Application() : (Application)Activator.CreateInstance(applicationType);
            Application.Context = application;
            application.OnCreate();
            LaunchActivity(intent, null, -1);
        }

        /// <summary>Whether an [IntentFilter] takes a tapped link: VIEW, browsable, same scheme and host, path under the prefix.</summary>
        static bool Takes(IntentFilterAttribute filter, Android.Net.Uri uri)
        {
            return filter.Actions.Contains(Intent.ActionView)
                && (filter.Categories?.Contains(Intent.CategoryBrowsable) ?? false)
                && filter.DataScheme != null && string.Equals(filter.DataScheme, uri.Scheme, StringComparison.OrdinalIgnoreCase)
                && (filter.DataHost == null || string.Equals(filter.DataHost, uri.Host, StringComparison.OrdinalIgnoreCase))
                && (filter.DataPathPrefix == null || (uri.Path ?? "").StartsWith(filter.DataPathPrefix, StringComparison.Ordinal));
        }

        /// <summary>
        /// An activity of the app is started on the UI thread (after the caller's current work); any other
        /// intent goes to the outside app that handles it, printed "[intent] ..." (none: ActivityNotFoundException).
        /// </summary>
        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            if (intent.ComponentType != null)
            {
                Event("activity", "start " + intent.ComponentType.Name);
                lock (appsLock)
                    pendingLaunches++;
                Post(() =>
                {
                    lock (appsLock)
                        pendingLaunches--;
                    LaunchActivity(intent, from as Activity, requestCode);
                });
                return;
            }
            var app = OutsideApps.FirstOrDefault(a => a.Handles(intent))
                ?? throw new ActivityNotFoundException("No Activity found to handle " + intent);
            Event("intent", Describe(intent) + " (" + app.Label + ")");
            if (requestCode >= 0 && from is Activity caller)
            {
                Post(() =>
                {
                    lock (appsLock)
                        awaitedResults.Add((caller, requestCode, app.Label));
                    PauseForOverlay(caller);
                });
            }
        }

        static void LaunchActivity(Intent intent, Activity from, int requestCode)
        {
            var previous = TopActivity;
            // Every start creates and pushes a new instance; intent flags and launch modes such as
            // singleTop or FLAG_ACTIVITY_CLEAR_TOP, which Android honors, are never looked at
            // here.
            var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
            activity.Intent = intent;
            activity.ResultTo = requestCode >= 0 ? from : null;
            activity.RequestCode = requestCode;
            if (previous != null && previous.Resumed)
                previous.PerformPause();
            lock (appsLock)
                activities.Add(activity);
            activity.PerformCreate();
            if (activity.Finishing)
            {
                Remove(activity);
                activity.PerformDestroy();
                ReturnTo(activity);
                return;
            }
            activity.PerformStart();
            activity.PerformResume();
            if (previous != null && previous.Started && TopActivity != previous)
                previous.PerformStop();
        }

        internal static void Finish(Activity activity)
        {
            Post(() =>
            {
                bool wasTop = TopActivity == activity;
                if (!Remove(activity))
                    return;
                if (activity.Resumed)
                    activity.PerformPause();
                if (wasTop)
                    ReturnTo(activity);
                else
                    DeliverResult(activity);
                if (activity.Started)
                    activity.PerformStop();
                activity.PerformDestroy();
            });
        }

        static bool Remove(Activity activity)
        {
            lock (appsLock)
            {
                if (!activities.Remove(activity))
                    return false;
            }
            Event("activity", "finish " + activity.GetType().Name);
            return true;
        }

        /// <summary>
        /// The finished activity's result goes to its caller, then the activity below comes back on screen (none
        /// and none being started: the home screen).
        /// </summary>
        static void ReturnTo(Activity finished)
        {
            DeliverResult(finished);
            var next = TopActivity;
            if (next == null)
            {
                lock (appsLock)
                {
                    if (pendingLaunches == 0)
                        Event("app", "no activity left, home screen");
                }
                return;
            }
            if (!next.Started)
                next.PerformStart();
            if (!next.Resumed)
                next.PerformResume();
        }

        static void DeliverResult(Activity finished)
        {
            if (finished.ResultTo != null)
                finished.ResultTo.PerformActivityResult(finished.RequestCode, finished.ResultCode, finished.ResultData);
        }

        /// <summary>Something of the system (a permission prompt, an outside app for a result) comes over the activity.</summary>
        static void PauseForOverlay(Activity activity)
        {
            if (activity.Resumed && TopActivity == activity)
                activity.PerformPause();
        }

        /// <summary>The overlay is gone: the activity on top resumes.</summary>
        static void ResumeAfterOverlay()
        {
            lock (appsLock)
            {
                if (prompts.Count > 0 || awaitedResults.Count > 0)
                    return;
            }
            var top = TopActivity;
            if (top != null && !top.Resumed && !top.Finishing)
            {
                if (!top.Started)
                    top.PerformStart();
                top.PerformResume();
            }
        }
        #endregion

        #region Outside apps
        sealed class OutsideApp
        {
            internal string Label, Package, Activity;
            internal Func<Intent, bool> Handles;
        }

        static bool IsView(Intent i, params string[] schemes) =>
            i.Action == Intent.ActionView && i.Data != null && schemes.Contains(i.Data.Scheme?.ToLowerInvariant());

        static bool IsStoreLink(Intent i) =>
            IsView(i, "market") || IsView(i, "http", "https") && i.Data.Host == "play.google.com" && (i.Data.Path ?? "").StartsWith("/store/");

        /// <summary>The device's other apps and the intents each handles.</summary>
        static readonly OutsideApp[] OutsideApps =
        {
            new OutsideApp { Label = "store", Package = "com.android.store", Activity = "com.android.store.DetailsActivity", Handles = IsStoreLink },
            new OutsideApp { Label = "browser", Package = "com.android.browser", Activity = "com.android.browser.BrowserActivity", Handles = i => IsView(i, "http", "https") && !IsStoreLink(i) },
            new OutsideApp { Label = "dialer", Package = "com.android.dialer", Activity = "com.android.dialer.DialtactsActivity", Handles = i => i.Action == Intent.ActionDial || IsView(i, "tel") },
            new OutsideApp { Label = "mail", Package = "com.android.email", Activity = "com.android.email.activity.ComposeActivityEmail",
                Handles = i => IsView(i, "mailto") || i.Action == Intent.ActionSendto && i.Data?.Scheme == "mailto" || i.Action == Intent.ActionSend },
            new OutsideApp { Label = "camera", Package = "com.android.camera2", Activity = "com.android.camera.CaptureActivity", Handles = i => i.Action == Android.Provider.MediaStore.ActionImageCapture },
            new OutsideApp { Label = "documents", Package = "com.android.documentsui", Activity = "com.android.documentsui.DocumentsActivity", Handles = i => i.Action == Intent.ActionGetContent },
            new OutsideApp { Label = "viewer", Package = "com.android.documentsui", Activity = "com.android.documentsui.ViewerActivity", Handles = i => IsView(i, "file", "content") },
            new OutsideApp { Label = "settings", Package = "com.android.settings", Activity = "com.android.settings.Settings", Handles = i => i.Action != null && i.Action.StartsWith("android.settings.") },
            new OutsideApp { Label = "chooser", Package = "android", Activity = "com.android.internal.app.ChooserActivity", Handles = i => i.Action == Intent.ActionChooser },
        };

        internal static IList<ResolveInfo> QueryIntentActivities(Intent intent)
        {
            // Only the fixed outside apps are listed; the app's own activities are never returned,
            // though Android would also return them when their filters match.
            return OutsideApps.Where(a => a.Handles(intent)).Select(a => new ResolveInfo(new ActivityInfo(a.Package, a.Activity))).ToList();
        }

        /// <summary>An intent in a line: action (last part), data, type, extras; a chooser with its target.</summary>
        static string Describe(Intent intent)
        {
            var parts = new List<string> { ShortAction(intent.Action) };
            if (intent.Data != null) parts.Add(intent.Data.ToString());
            if (intent.Type != null) parts.Add(intent.Type);
            if (intent.Action == Intent.ActionChooser)
            {
                if (intent.GetExtra(Intent.ExtraTitle) is string title) parts.Add("\"" + title + "\":");
                if (intent.GetExtra(Intent.ExtraIntent) is Intent target) parts.Add(Describe(target));
                if (intent.GetExtra(Intent.ExtraInitialIntents) is Android.OS.IParcelable[] more)
                    parts.Add("also " + string.Join(", ", more.OfType<Intent>().Select(Describe)));
                return string.Join(" ", parts);
            }
            var extras = intent.Extras;
            if (extras != null)
                foreach (string key in extras.KeySet())
                    parts.Add(ShortAction(key) + "=" + intent.GetExtra(key));
            return string.Join(" ", parts);
        }

        static string ShortAction(string action)
        {
            return action == null ? "(no action)" : action.Substring(action.LastIndexOf('.') + 1);
        }

        /// <summary>The user comes back from the outside app awaited first: OnActivityResult(code, Ok with data URI | Canceled), then the caller resumes.</summary>
        static void AnswerResult(bool ok, string uri)
        {
            (Activity Caller, int RequestCode, string App) awaited;
            lock (appsLock)
            {
                if (awaitedResults.Count == 0)
                {
                    Event("error", "no outside app is waiting for a result");
                    return;
                }
                awaited = awaitedResults[0];
                awaitedResults.RemoveAt(0);
            }
            Event("intent", awaited.App + " returned " + (ok ? "ok" + (uri == null ? "" : " " + uri) : "cancel"));
            // The result carries at most a data URI and never extras, so a camera capture here
            // never brings the thumbnail bitmap that Android puts in its "data" extra.
            Intent data = ok && uri != null ? new Intent().SetData(Android.Net.Uri.Parse(uri)) : null;
            awaited.Caller.PerformActivityResult(awaited.RequestCode, ok ? Result.Ok : Result.Canceled, data);
            ResumeAfterOverlay();
        }
        #endregion

        #region System services and broadcasts
        /// <summary>The system service of that name, one per process; null for a service the device has not.</summary>
        internal static Java.Lang.Object SystemService(string name)
        {
            lock (appsLock)
            {
                if (services.TryGetValue(name, out var service))
                    return service;
                switch (name)
                {
                    case Context.LocationService:
                        service = new Android.Locations.LocationManager();
                        break;
                    case Context.ConnectivityService:
                        service = new Android.Net.ConnectivityManager();
                        break;
                    case "camera":
                        service = new Android.Hardware.Camera2.CameraManager();
                        break;
                    // Only these three services exist; other names Android serves, such as the
                    // window or clipboard service, give null here.
                    default:
                        return null;
                }
                services[name] = service;
                return service;
            }
        }

        internal static Intent RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            Intent sticky;
            lock (appsLock)
            {
                receivers.Add((context, receiver, filter));
                sticky = stickyBroadcasts.Values.FirstOrDefault(filter.Matches);
            }
            if (sticky != null)
                Post(() => receiver.OnReceive(context, sticky));
            return sticky;
        }

        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (appsLock)
            {
                if (receivers.RemoveAll(r => r.Receiver == receiver) == 0)
                    throw new ArgumentException("Receiver not registered: " + receiver);
            }
        }

        /// <summary>A broadcast of the system: each registered receiver whose filter matches gets it on the UI thread.</summary>
        public static void Broadcast(Intent intent)
        {
            List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> matching;
            lock (appsLock)
            {
                // Only actions seeded in ResetApps are kept for later receivers; other system
                // sticky broadcasts, such as Android's ACTION_BATTERY_CHANGED, are delivered here
                // but not kept.
                if (stickyBroadcasts.ContainsKey(intent.Action))
                    stickyBroadcasts[intent.Action] = intent;
                matching = receivers.Where(r => r.Filter.Matches(intent)).ToList();
            }
            foreach (var r in matching)
                Post(() => r.Receiver.OnReceive(r.Context, intent));
        }
        #endregion

        #region Permissions
        sealed class PermissionPrompt
        {
            internal Activity Activity;
            internal string[] Permissions;
            internal string[] Asked;
            internal int RequestCode;
        }

        /// <summary>Permissions the user must grant at run time; the manifest's other permissions are granted at install.</summary>
        static readonly string[] DangerousPermissions =
        {
            "android.permission.ACCESS_COARSE_LOCATION", "android.permission.ACCESS_FINE_LOCATION", "android.permission.CAMERA",
            "android.permission.CALL_PHONE", "android.permission.READ_PHONE_STATE", "android.permission.READ_CONTACTS",
            "android.permission.WRITE_CONTACTS", "android.permission.READ_EXTERNAL_STORAGE", "android.permission.WRITE_EXTERNAL_STORAGE",
            "android.permission.RECORD_AUDIO",
        };

        /// <summary>The user's answers so far: granted, or the number of denials (2 means "don't ask again").</summary>
        static string PermissionsPath => Path.Combine(Folder("system"), "runtime-permissions.xml");

        static XElement PermissionState(XDocument state, string permission)
        {
            return state.Root.Elements("item").FirstOrDefault(e => (string)e.Attribute("name") == permission);
        }

        static XDocument LoadPermissions()
        {
            return File.Exists(PermissionsPath) ? XDocument.Load(PermissionsPath) : new XDocument(new XElement("runtime-permissions"));
        }

        internal static bool IsGranted(string permission)
        {
            if (!ManifestPermissions.Contains(permission))
                return false;
            // Only the permissions in DangerousPermissions need the user's grant; others that
            // Android asks for at run time, such as SEND_SMS or BODY_SENSORS, count as granted
            // here once they are in the manifest.
            if (!DangerousPermissions.Contains(permission))
                return true;
            lock (appsLock)
                return (bool?)PermissionState(LoadPermissions(), permission)?.Attribute("granted") ?? false;
        }

        static int Denials(string permission)
        {
            lock (appsLock)
                return (int?)PermissionState(LoadPermissions(), permission)?.Attribute("denials") ?? 0;
        }

        /// <summary>True after the user denied the permission once (Android 11: a second denial means don't ask again).</summary>
        internal static bool ShouldShowRationale(string permission)
        {
            return !IsGranted(permission) && Denials(permission) == 1;
        }

        /// <summary>
        /// Permissions not in the manifest, or denied twice, are denied at once; the others not yet granted are
        /// asked for: "[permission] NAME... requested (allow/deny)", the activity pausing while the prompt shows.
        /// The answer reaches OnRequestPermissionsResult on the UI thread. Like Android, an activity asks one set
        /// at a time: a request while its prompt shows gets no permissions back.
        /// </summary>
        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            var asked = permissions.Where(p => ManifestPermissions.Contains(p) && !IsGranted(p) && Denials(p) < 2).Distinct().ToArray();
            var prompt = new PermissionPrompt { Activity = activity, Permissions = permissions, Asked = asked, RequestCode = requestCode };
            Post(() =>
            {
                bool showing;
                lock (appsLock)
                {
                    showing = prompts.Any(p => p.Activity == activity);
                    if (!showing && asked.Length > 0)
                        prompts.Add(prompt);
                }
                if (showing)
                {
                    Event("permission", string.Join(", ", permissions) + " not asked: a request is showing");
                    activity.OnRequestPermissionsResult(requestCode, new string[0], new Permission[0]);
                }
                else if (asked.Length == 0)
                    DeliverPermissions(prompt);
                else
                {
                    Event("permission", string.Join(", ", asked) + " requested (allow/deny)");
                    PauseForOverlay(activity);
                }
            });
        }

        /// <summary>The user answers the prompt shown first.</summary>
        static void AnswerPermission(bool allow)
        {
            PermissionPrompt prompt;
            lock (appsLock)
            {
                if (prompts.Count == 0)
                {
                    Event("error", "no permission prompt is showing");
                    return;
                }
                prompt = prompts[0];
                prompts.RemoveAt(0);
                var state = LoadPermissions();
                // One allow or deny answers every permission of the prompt at once, whereas
                // Android asks each permission group in turn, so its answers can differ.
                foreach (string permission in prompt.Asked)
                {
                    var item = PermissionState(state, permission);
                    if (item == null)
                        state.Root.Add(item = new XElement("item", new XAttribute("name", permission)));
                    if (allow)
                        item.SetAttributeValue("granted", "true");
                    else
                        item.SetAttributeValue("denials", ((int?)item.Attribute("denials") ?? 0) + 1);
                }
                Save(state, PermissionsPath);
            }
            DeliverPermissions(prompt);
            ResumeAfterOverlay();
        }

        static void DeliverPermissions(PermissionPrompt prompt)
        {
            var results = prompt.Permissions.Select(p => IsGranted(p) ? Permission.Granted : Permission.Denied).ToArray();
            Event("permission", string.Join(", ", prompt.Permissions.Select((p, i) => p + (results[i] == Permission.Granted ? " granted" : " denied"))));
            prompt.Activity.OnRequestPermissionsResult(prompt.RequestCode, prompt.Permissions, results);
        }
        #endregion

        #region Dialogs, popups and the page's answers
        internal static void DialogShown(Dialog dialog)
        {
            lock (appsLock)
                dialogs.Add(dialog);
        }

        internal static void DialogGone(Dialog dialog)
        {
            lock (appsLock)
                dialogs.Remove(dialog);
        }

        internal static void PopupShown(PopupWindow popup)
        {
            lock (appsLock)
                popups.Add(popup);
        }

        internal static void PopupGone(PopupWindow popup)
        {
            lock (appsLock)
                popups.Remove(popup);
        }

        /// <summary>What the page returns for the script (JSON text), or null when it was told nothing.</summary>
        internal static string PageAnswer(string script)
        {
            lock (appsLock)
                return pageAnswers.TryGetValue(script, out string answer) ? answer : null;
        }
        #endregion
    }
}
