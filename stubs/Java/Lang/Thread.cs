// Stand-in for java.lang.Thread (Java.Lang.Thread of Mono.Android): the current thread, and the default
// handler that gets the exceptions escaping any thread of the app (the device calls it).
namespace Java.Lang
{
    public class Thread : Object
    {
        static IUncaughtExceptionHandler defaultUncaughtExceptionHandler;

        Thread(string name)
        {
            Name = name;
        }

        internal string Name { get; }

        public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler
        {
            get { return defaultUncaughtExceptionHandler; }
            set { defaultUncaughtExceptionHandler = value; }
        }

        internal static Thread CurrentThread()
        {
            var current = System.Threading.Thread.CurrentThread;
            return new Thread(current.Name ?? "Thread-" + current.ManagedThreadId);
        }

        public interface IUncaughtExceptionHandler
        {
            void UncaughtException(Thread t, Throwable e);
        }
    }
}
