// Stand-in for java.lang.Throwable, Exception, RuntimeException and IllegalStateException (Java.Lang of Mono.Android): Java's
// exceptions, which are .NET exceptions; a .NET exception reaches Java code wrapped by FromException.
namespace Java.Lang
{
    public class Throwable : System.Exception
    {
        readonly bool wrapsManaged;

        public Throwable()
        {
        }

        public Throwable(string message) : base(message)
        {
        }

        Throwable(System.Exception managed) : base(managed.Message, managed)
        {
            wrapsManaged = true;
        }

        /// <summary>The exception as a Throwable: itself, or a Throwable standing for the .NET exception.</summary>
        public static Throwable FromException(System.Exception e)
        {
            return e == null ? null : e as Throwable ?? new Throwable(e);
        }

        /// <summary>Writes the exception, its stack trace and its chain of causes.</summary>
        public void PrintStackTrace(Java.IO.PrintWriter s)
        {
            s.Println(wrapsManaged ? InnerException.ToString() : ToString());
            s.Flush();
        }
    }

    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException()
        {
        }

        public RuntimeException(string message) : base(message)
        {
        }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message)
        {
        }
    }
}
