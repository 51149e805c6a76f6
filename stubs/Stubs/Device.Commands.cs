// The stand-in device's commands: what the user, the page or the phone does (the typed lines of the start,
// README.md "Start the app"), each run like the real event and returning once the device is idle. A command
// that cannot happen (no page, no such view, nothing to answer) prints "[error] ...".
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Java.Interop;

namespace Stubs
{
    public static partial class Device
    {
        /// <summary>The web view of the screen on top (the first one in its window), or null.</summary>
        public static WebView CurrentWebView
        {
            get
            {
                var decor = TopActivity?.Window.DecorView as ViewGroup;
                return decor?.Descendants().OfType<WebView>().FirstOrDefault();
            }
        }

        /// <summary>Runs the work on the UI thread and waits until the device is idle.</summary>
        static void Run(Action work)
        {
            lock (queueLock)
            {
                if (!running)
                {
                    Event("error", "the app is not running");
                    return;
                }
            }
            Post(work);
            WaitIdle();
        }

        /// <summary>Runs the work on the page's web view on the UI thread.</summary>
        static void OnPage(Action<WebView> work)
        {
            Run(() =>
            {
                var webView = CurrentWebView;
                if (webView == null)
                    Event("error", "no page is showing");
                else
                    work(webView);
            });
        }

        /// <summary>open URL: the user taps a link in the page (or the page navigates): the client's ShouldOverrideUrlLoading decides, false loads it.</summary>
        public static void Open(string url)
        {
            OnPage(webView =>
            {
                if (!webView.Client.ShouldOverrideUrlLoading(webView, url))
                    webView.LoadUrl(url);
            });
        }

        /// <summary>error DESCRIPTION: the page that is loading fails.</summary>
        public static void Error(string description)
        {
            OnPage(webView => webView.Client.OnReceivedError(webView, ClientError.Unknown, description, webView.Url));
        }

        /// <summary>
        /// js METHOD ARG...: the page calls a method of a JavaScript interface of the web view (a
        /// [JavascriptInterface] method exported under that name with as many parameters), on the web view's
        /// bridge thread; the arguments become the parameters' types (string, bool, int, long, double).
        /// </summary>
        public static void Js(string method, params string[] args)
        {
            var webView = CurrentWebView;
            var target = webView?.JavascriptInterfaces.Values
                .SelectMany(o => o.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Select(m => (Object: o, Method: m)))
                .FirstOrDefault(c => c.Method.IsDefined(typeof(JavascriptInterfaceAttribute)) && c.Method.GetParameters().Length == args.Length
                    && (c.Method.GetCustomAttribute<ExportAttribute>()?.Name ?? c.Method.Name) == method);
            if (target?.Method == null)
            {
                Event("error", "the page has no JavaScript interface method " + method + " with " + args.Length + " arguments");
                return;
            }
            object[] values;
            try
            {
                values = target.Value.Method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException)
            {
                Event("error", "arguments do not fit " + method + ": " + e.Message);
                return;
            }
            var bridge = new Thread(() =>
            {
                try
                {
                    target.Value.Method.Invoke(target.Value.Object, values);
                }
                catch (TargetInvocationException e)
                {
                    Uncaught(e.InnerException);
                }
            }) { Name = "JavaBridge", IsBackground = true };
            bridge.Start();
            bridge.Join();
            WaitIdle();
        }

        /// <summary>answer SCRIPT VALUE: what the page returns (JSON) when the app evaluates SCRIPT.</summary>
        public static void Answer(string script, string value)
        {
            lock (appsLock)
                pageAnswers[script] = value;
        }

        /// <summary>cookie URL NAME=VALUE: the page sets a cookie.</summary>
        public static void Cookie(string url, string nameValue)
        {
            CookieManager.Instance.SetCookie(url, nameValue);
        }

        /// <summary>download URL [MIMETYPE]: the page starts a download; the web view's download listener gets it.</summary>
        public static void Download(string url, string mimetype = null)
        {
            OnPage(webView =>
            {
                if (webView.DownloadListener == null)
                    Event("error", "the web view takes no downloads");
                else
                    webView.DownloadListener.OnDownloadStart(url, webView.Settings.UserAgentString, "", mimetype ?? "", -1);
            });
        }

        /// <summary>console MESSAGE: the page writes to its console.</summary>
        public static void Console(string message)
        {
            OnPage(webView => webView.ChromeClient.OnConsoleMessage(new ConsoleMessage(message)));
        }

        /// <summary>choose: the page's file input; what the app hands back prints "[page] file chosen: URI..." or "[page] no file chosen".</summary>
        public static void Choose()
        {
            OnPage(webView =>
            {
                var callback = new FileInputCallback();
                if (!webView.ChromeClient.OnShowFileChooser(webView, callback, new WebChromeClient.FileChooserParams()))
                    callback.OnReceiveValue(null);
            });
        }

        /// <summary>fullscreen: the page's video goes full screen; its end prints "[page] full screen ended".</summary>
        public static void FullScreen()
        {
            OnPage(webView => webView.ChromeClient.OnShowCustomView(new FrameLayout(webView.Context), new FullScreenCallback()));
        }

        /// <summary>exitfullscreen: the page's video leaves full screen.</summary>
        public static void ExitFullScreen()
        {
            OnPage(webView => webView.ChromeClient.OnHideCustomView());
        }

        /// <summary>tap VIEW-ID: the user taps the shown view with that id name (in a popup or the screen on top).</summary>
        public static void Tap(string viewId)
        {
            Run(() =>
            {
                View[] roots;
                lock (appsLock)
                    roots = popups.Select(p => p.ContentView).Reverse().ToArray();
                var view = roots.Append(TopActivity?.Window.DecorView).Where(r => r != null)
                    .Select(r => r.Find(v => v.Name == viewId)).FirstOrDefault(v => v != null);
                if (view == null)
                {
                    Event("error", "no view " + viewId);
                    return;
                }
                for (var v = view; v != null; v = v.ParentGroup)
                {
                    if (v.Visibility != ViewStates.Visible)
                    {
                        Event("error", "view " + viewId + " is not shown");
                        return;
                    }
                }
                view.Tap();
            });
        }

        /// <summary>tap dialog BUTTON: the user presses the button with that text on the dialog shown last.</summary>
        public static void TapDialog(string button)
        {
            Run(() =>
            {
                AlertDialog[] shown;
                lock (appsLock)
                    shown = dialogs.OfType<AlertDialog>().Reverse().ToArray();
                if (!shown.Any(d => d.Press(button)))
                    Event("error", "no dialog shows a button " + button);
            });
        }

        /// <summary>back: the back key closes a focusable popup or a cancelable dialog, else goes to the screen on top.</summary>
        public static void Back()
        {
            Run(() =>
            {
                PopupWindow popup;
                Dialog dialog;
                lock (appsLock)
                {
                    popup = popups.LastOrDefault(p => p.Focusable);
                    dialog = dialogs.LastOrDefault();
                }
                if (popup != null)
                    popup.Dismiss();
                else if (dialog != null)
                {
                    if (dialog.Cancelable)
                        dialog.Cancel();
                }
                else if (TopActivity != null)
                    TopActivity.OnBackPressed();
                else
                    Event("error", "no screen is showing");
            });
        }

        /// <summary>allow: the user grants the permissions of the prompt shown first.</summary>
        public static void Allow()
        {
            Run(() => AnswerPermission(true));
        }

        /// <summary>deny: the user denies the permissions of the prompt shown first.</summary>
        public static void Deny()
        {
            Run(() => AnswerPermission(false));
        }

        /// <summary>result ok [URI]: the outside app awaited first returns Ok (with the URI as the result's data).</summary>
        public static void ResultOk(string uri = null)
        {
            Run(() => AnswerResult(true, uri));
        }

        /// <summary>result cancel: the outside app awaited first returns Canceled.</summary>
        public static void ResultCancel()
        {
            Run(() => AnswerResult(false, null));
        }

        /// <summary>wait SECONDS: time passes while the app runs (its timers and background work), then the device settles.</summary>
        public static void Wait(double seconds)
        {
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            WaitIdle();
        }

        /// <summary>The page's file input: gets the chosen files (an array of URIs, or one URI) or nothing.</summary>
        sealed class FileInputCallback : Java.Lang.Object, IValueCallback
        {
            public void OnReceiveValue(Java.Lang.Object value)
            {
                if (value == null)
                {
                    Event("page", "no file chosen");
                    return;
                }
                var files = value is Android.Net.Uri uri ? new Java.Lang.Object[] { uri } : (Java.Lang.Object[])value;
                Event("page", "file chosen: " + string.Join(" ", files.Select(f => f?.ToString() ?? "null")));
            }
        }

        /// <summary>The page's video, told that the app's full-screen view of it is gone.</summary>
        sealed class FullScreenCallback : Java.Lang.Object, WebChromeClient.ICustomViewCallback
        {
            public void OnCustomViewHidden()
            {
                Event("page", "full screen ended");
            }
        }
    }
}
