/*
 * Acts as the process-wide handler for uncaught Java exceptions. It writes a plain-text crash
 * report made of the stack trace followed by device and firmware details from Build, logs it and
 * sends it to analytics. It then relaunches the main activity and ends the process. It keeps only
 * the context it was built with, which is used for logging and for starting the activity. The
 * report is built once, and the same text goes to both the log and the analytics helper.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Content;
using System.IO;
using System.Text;
using System.Threading;
using System.Net.Http;
using Java.Lang;
using Newtonsoft.Json;
using ZalneNix.droid;

namespace ObmeRen
{
    public class DroidExceptionHandler : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler
    {
        readonly Context _context;
        readonly string LINE_SEPARATOR = "\n";
        readonly string sdCardPath = Android.OS.Environment.ExternalStorageDirectory.Path;

        public DroidExceptionHandler(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through the Java
        /// handler interface, which the runtime calls when a thread dies from an uncaught
        /// throwable.
        /// </summary>
        void Java.Lang.Thread.IUncaughtExceptionHandler.UncaughtException(Java.Lang.Thread thread, Java.Lang.Throwable exception)
        {
            Logger.LogInfo(_context, "Crash");
            var stackTrace = new Java.IO.StringWriter();
            // PrintStackTrace writes the full Java trace, including any cause chain, into the
            // StringWriter so it can be appended as text.
            exception.PrintStackTrace(new Java.IO.PrintWriter(stackTrace));

            var errorReport = new Java.Lang.StringBuilder();
            errorReport.Append("************ CAUSE OF ERROR ************\n\n");
            errorReport.Append(stackTrace.ToString());

            errorReport.Append("\n************ DEVICE INFORMATION ***********\n");
            errorReport.Append("Brand: ");
            errorReport.Append(Build.Brand);
            errorReport.Append(LINE_SEPARATOR);
            errorReport.Append("Device: ");
            errorReport.Append(Build.Device);
            errorReport.Append(LINE_SEPARATOR);
            errorReport.Append("Model: ");
            errorReport.Append(Build.Model);
            errorReport.Append(LINE_SEPARATOR);
            errorReport.Append("Id: ");
            errorReport.Append(Build.Id);
            errorReport.Append(LINE_SEPARATOR);
            errorReport.Append("Product: ");
            errorReport.Append(Build.Product);
            errorReport.Append(LINE_SEPARATOR);

            errorReport.Append("\n************ FIRMWARE ************\n");
            errorReport.Append("SDK: ");
            errorReport.Append(Build.VERSION.Sdk);
            errorReport.Append(LINE_SEPARATOR);
            errorReport.Append("Release: ");
            errorReport.Append(Build.VERSION.Release);
            errorReport.Append(LINE_SEPARATOR);
            errorReport.Append("Incremental: ");
            errorReport.Append(Build.VERSION.Incremental);
            errorReport.Append(LINE_SEPARATOR);
            
            Logger.LogInfo(_context, errorReport.ToString());
            // Depends on GoogleAnalyticsHelper.Initialize having run earlier, since the helper
            // logs through its Firebase instance.
            GoogleAnalyticsHelper.GetInstance().Track_App_Exception(errorReport.ToString(), true);
            // The activity start is issued first, so the request is handed to the system before
            // the process is killed.
            _context.StartActivity(typeof(ZalneNixMainActivity));
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            // Exit code 10 only matters if the kill above has not already ended the process.
            System.Environment.Exit(10);
        }

    }
}
