// The stand-in device's core: the data folder, the app's process (its statics, Application and the
// UI thread with its queue), the output (one "[kind] text" line per event, kept in Log) and the start.
// The activities, outside apps and permissions are in Device.Apps.cs, the resources in
// Device.Resources.cs, the typed commands in Device.Commands.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;

namespace Stubs
{
    public static partial class Device
    {
        static readonly object logLock = new object();
        static readonly List<string> log = new List<string>();

        /// <summary>The event lines printed since the last Start.</summary>
        public static IList<string> Log
        {
            get { lock (logLock) return log.ToList(); }
        }

        /// <summary>Prints one event line "[kind] text" (line breaks shown as \n) and keeps it in Log.</summary>
        public static void Event(string kind, string text)
        {
            string line = "[" + kind + "] " + (text ?? "").Replace("\r", "").Replace("\n", "\\n");
            lock (logLock)
            {
                log.Add(line);
                System.Console.Out.WriteLine(line);
            }
        }

        #region Data folder and the app's files
        /// <summary>The device's data folder (what a phone keeps between starts).</summary>
        public static string DataDir { get; private set; } = Path.GetFullPath("device-data");

        static Assembly appAssembly;
        static XDocument manifest;

        /// <summary>The app: the assembly holding the [Application] or the launcher activity.</summary>
        internal static Assembly AppAssembly
        {
            get
            {
                if (appAssembly == null)
                    appAssembly = FindAppAssembly();
                return appAssembly;
            }
        }

        /// <summary>The app's output folder, where its Resources/, Assets/ and Properties/ are.</summary>
        internal static string AppDir => Path.GetDirectoryName(AppAssembly.Location);

        static XDocument Manifest
        {
            get
            {
                if (manifest == null)
                    manifest = XDocument.Load(Path.Combine(AppDir, "Properties", "AndroidManifest.xml"));
                return manifest;
            }
        }

        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        internal static string PackageName => (string)Manifest.Root.Attribute("package");
        internal static string VersionName => (string)Manifest.Root.Attribute(AndroidNs + "versionName");
        internal static bool Debuggable => (bool?)Manifest.Root.Element("application")?.Attribute(AndroidNs + "debuggable") ?? false;

        /// <summary>The permissions the manifest lists (uses-permission).</summary>
        internal static IEnumerable<string> ManifestPermissions =>
            Manifest.Root.Elements("uses-permission").Select(e => (string)e.Attribute(AndroidNs + "name"));

        /// <summary>A folder under the data folder, made when missing.</summary>
        internal static string Folder(params string[] parts)
        {
            string path = Path.Combine(new[] { DataDir }.Concat(parts).ToArray());
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>The app's private folder (data/PACKAGE/...).</summary>
        internal static string AppDataFolder(string name) => Folder("data", PackageName, name);

        /// <summary>The shared external storage (sdcard).</summary>
        internal static string ExternalStorage => Folder("sdcard");

        /// <summary>The app's folder on external storage (sdcard/Android/data/PACKAGE/...).</summary>
        internal static string ExternalAppFolder(string name) => Folder("sdcard", "Android", "data", PackageName, name);

        /// <summary>Writes the XML file as UTF-8 without a byte order mark.</summary>
        internal static void Save(XDocument document, string path)
        {
            using (var writer = System.Xml.XmlWriter.Create(path, new System.Xml.XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false), Indent = true }))
                document.Save(writer);
        }

        static Assembly FindAppAssembly()
        {
            var candidates = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToList();
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try
                {
                    var name = AssemblyName.GetAssemblyName(file);
                    if (IsPlatformAssembly(name) || candidates.Any(a => a.GetName().Name == name.Name))
                        continue;
                    var assembly = Assembly.Load(name);
                    if (assembly.GetReferencedAssemblies().Any(r => r.Name == typeof(Device).Assembly.GetName().Name))
                        candidates.Add(assembly);
                }
                catch (Exception)
                {
                }
            }
            foreach (var assembly in candidates)
            {
                if (IsPlatformAssembly(assembly.GetName()))
                    continue;
                if (TypesOf(assembly).Any(t => t.IsDefined(typeof(Android.App.ApplicationAttribute), false)
                    || (t.GetCustomAttribute<Android.App.ActivityAttribute>(false)?.MainLauncher ?? false)))
                    return assembly;
            }
            throw new InvalidOperationException("No app (an [Application] or a launcher [Activity]) found beside " + AppContext.BaseDirectory);
        }

        static bool IsPlatformAssembly(AssemblyName name)
        {
            return name.GetPublicKeyToken()?.Length > 0 || name.Name == typeof(Device).Assembly.GetName().Name;
        }

        internal static Type[] TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        /// <summary>The app's own assemblies: the app and the unsigned assemblies it references (not the stand-ins).</summary>
        static IEnumerable<Assembly> AppAssemblies()
        {
            var found = new List<Assembly> { AppAssembly };
            for (int i = 0; i < found.Count; i++)
            {
                foreach (var reference in found[i].GetReferencedAssemblies())
                {
                    if (IsPlatformAssembly(reference) || found.Any(a => a.GetName().Name == reference.Name))
                        continue;
                    try
                    {
                        found.Add(Assembly.Load(reference));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return found;
        }
        #endregion

        #region The app's process: statics and the UI thread
        static readonly object queueLock = new object();
        static readonly Queue<Action> queue = new Queue<Action>();
        static Thread uiThread;
        static bool running, busy;
        static DateTime lastActivity;
        static int processNumber;

        /// <summary>The process a thread belongs to: set on the UI thread, inherited by the threads and timers the app starts from it.</summary>
        static readonly AsyncLocal<int> threadProcess = new AsyncLocal<int>();

        /// <summary>How long the UI thread must have had nothing to do for WaitIdle to return.</summary>
        static readonly TimeSpan QuietMoment = TimeSpan.FromMilliseconds(200);

        internal static bool OnUiThread => Thread.CurrentThread == uiThread;

        /// <summary>Queues work for the UI thread (dropped when the app's process is not running, or comes from an ended one).</summary>
        public static void Post(Action action)
        {
            lock (queueLock)
            {
                if (!running || threadProcess.Value != 0 && threadProcess.Value != processNumber)
                    return;
                queue.Enqueue(action);
                lastActivity = DateTime.UtcNow;
                Monitor.PulseAll(queueLock);
            }
        }

        /// <summary>Runs the work now when on the UI thread, else queues it.</summary>
        internal static void RunOnUi(Action action)
        {
            if (OnUiThread)
                action();
            else
                Post(action);
        }

        static void Loop(object process)
        {
            threadProcess.Value = (int)process;
            while (true)
            {
                Action action;
                lock (queueLock)
                {
                    while (running && processNumber == (int)process && queue.Count == 0)
                        Monitor.Wait(queueLock);
                    if (!running || processNumber != (int)process)
                        return;
                    action = queue.Dequeue();
                    busy = true;
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Uncaught(e);
                }
                finally
                {
                    lock (queueLock)
                    {
                        busy = false;
                        lastActivity = DateTime.UtcNow;
                        Monitor.PulseAll(queueLock);
                    }
                }
            }
        }

        static bool unhandledHooked;

        /// <summary>An exception that escaped a thread of the app: the default handler gets it, else the app crashes.</summary>
        internal static void Uncaught(Exception e)
        {
            var handler = Java.Lang.Thread.DefaultUncaughtExceptionHandler;
            if (handler != null)
            {
                handler.UncaughtException(Java.Lang.Thread.CurrentThread(), Java.Lang.Throwable.FromException(e));
                return;
            }
            Event("crash", e.ToString());
            KillProcess();
        }

        /// <summary>
        /// Returns when the UI thread has nothing queued and nothing was posted for a quiet moment (or the
        /// process has ended and its last work is done).
        /// </summary>
        public static void WaitIdle()
        {
            if (OnUiThread)
                return;
            lock (queueLock)
            {
                while (busy || running && (queue.Count > 0 || DateTime.UtcNow - lastActivity < QuietMoment))
                    Monitor.Wait(queueLock, 20);
            }
        }

        /// <summary>Ends the app's process: the UI thread stops, later posts of stray threads are dropped.</summary>
        public static void Stop()
        {
            Thread thread;
            lock (queueLock)
            {
                running = false;
                queue.Clear();
                processNumber++;
                Monitor.PulseAll(queueLock);
                thread = uiThread;
            }
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join(TimeSpan.FromSeconds(10));
        }

        /// <summary>The process is killed (Process.KillProcess): prints "[process] killed" and stops the UI thread.</summary>
        internal static void KillProcess()
        {
            Event("process", "killed");
            Stop();
        }

        /// <summary>
        /// A fresh process: the static fields of the app's types and of the stand-ins back to their defaults,
        /// and the type initializers run again (of every app type, of the stand-ins that keep state). The device
        /// itself (namespace Stubs) and the JNI stand-ins keep theirs.
        /// </summary>
        static void ResetStatics()
        {
            var appTypes = AppAssemblies().SelectMany(TypesOf).ToList();
            var stubTypes = TypesOf(typeof(Device).Assembly).Where(t => t.Namespace != null
                && !t.Namespace.StartsWith("Stubs") && !t.Namespace.StartsWith("Android.Runtime")
                && !t.Namespace.StartsWith("Java.Interop") && !t.Namespace.StartsWith("Evsanix")).ToList();
            foreach (var type in appTypes.Concat(stubTypes))
            {
                if (type.IsGenericTypeDefinition || type.IsInterface || type.IsDefined(typeof(CompilerGeneratedAttribute), false))
                    continue;
                var state = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(f => !f.IsLiteral && !f.IsInitOnly).ToList();
                foreach (var field in state)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                if (type.TypeInitializer == null || (state.Count == 0 && !appTypes.Contains(type)))
                    continue;
                // A type initializer cannot be invoked through reflection once it has run, but it can be called.
                var rerun = new DynamicMethod("rerun", typeof(void), Type.EmptyTypes, type.Module, true);
                var il = rerun.GetILGenerator();
                il.Emit(OpCodes.Call, type.TypeInitializer);
                il.Emit(OpCodes.Ret);
                try
                {
                    rerun.Invoke(null, null);
                }
                catch (TargetInvocationException)
                {
                }
            }
        }
        #endregion

        #region Start
        /// <summary>
        /// Starts the app as a fresh process on the data folder (default device-data/ in the working
        /// folder): the [Application] is created and its OnCreate runs, then the launcher activity starts,
        /// or the activity whose [IntentFilter] takes the link (like a tapped link). A link no filter takes
        /// opens the browser and the app does not start. Returns when the device is idle.
        /// </summary>
        public static void Start(string dataDir = null, string link = null)
        {
            Stop();
            DataDir = Path.GetFullPath(dataDir ?? "device-data");
            Directory.CreateDirectory(DataDir);
            ResetStatics();
            ResetApps();
            ResetSensors();
            lock (logLock)
                log.Clear();
            lock (queueLock)
            {
                running = true;
                lastActivity = DateTime.UtcNow;
                uiThread = new Thread(Loop) { IsBackground = true, Name = "main" };
                uiThread.Start(processNumber);
            }
            if (!unhandledHooked)
            {
                unhandledHooked = true;
                AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
                {
                    if (threadProcess.Value == processNumber && e.ExceptionObject is Exception exception)
                        Uncaught(exception);
                };
            }
            Post(() => Launch(link));
            WaitIdle();
        }
        #endregion
    }
}
