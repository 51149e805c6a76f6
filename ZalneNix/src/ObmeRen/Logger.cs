/*
 * Writes log messages to logcat and to a log.txt file under the app's external files directory,
 * and sends exception text to the analytics helper. Each entry starts with the timestamp from
 * getCurrentDateTime, and a null context makes a call do nothing. Each public method catches its
 * own exceptions. In PROD builds LogException skips the file, but LogInfo writes it in every build
 * type.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Text;
using Java.Util;
using ZalneNix;

namespace ObmeRen
{
    public class Logger
    {

        /// <summary>
        /// Tag used for every logcat line written here.
        /// </summary>
        public static string LOG_TAG = "ZalneNixLog";

        public static void LogException (Activity activity, System.Exception e)
        {
            try {
                if (activity == null) {
                    return;
                }
                if (e == null) {
                    return;
                }
                // Logcat gets the exception first, so it is recorded even if the analytics call
                // below throws.
                LogCatError (activity, e);
                string exceptionMessage = getCurrentDateTime (activity) + " :" + "--------EXCEPTION------ \n";
                if (e.Message != null) {
                    exceptionMessage = exceptionMessage + "Exception Message:" + e.Message + "\n";
                }
                if (e.StackTrace != null) {
                    exceptionMessage = exceptionMessage + "Exception StackTrace:" + e.StackTrace + "\n";
                }
                GoogleAnalyticsHelper.GetInstance ().Track_App_Exception (exceptionMessage, false);
                // In PROD, exceptions go only to logcat and analytics.
                // BuildConfiguration.buildType defaults to PROD.
                if (BuildConfiguration.buildType == BuildType.PROD) {
                    return;
                }
                writeIntoFile (activity, exceptionMessage);                
            } catch (System.Exception ex) {
                LogCatError (activity, ex);
            }
        }

        public static void LogInfo (Context activity, string msg)
        {
            try {
                if (activity == null) {
                    return;
                }
                msg = getCurrentDateTime (activity) + " :" + msg;
                writeIntoFile (activity, msg);
                Android.Util.Log.Info (LOG_TAG, msg);                
            } catch (System.Exception ex) {
                LogCatError (activity, ex);
            }
        }

        public static String getCurrentDateTime (Context activity)
        {
            try {
                if (activity == null) {
                    return string.Empty;
                }
                // The pattern gives a 12-hour time with milliseconds and an AM/PM marker, such as
                // "3:07:09:045 PM" after the date, and ToUpper makes the whole string uppercase.
                var format = new SimpleDateFormat ("yyyy-MM-dd h:mm:ss:SSS a");
                Calendar c = Calendar.Instance;
                return format.Format (c.Time).ToUpper ();
            } catch (System.Exception e2) {
                LogCatError (activity, e2);
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the same exception text as LogException but writes it only to logcat at error
        /// level.
        /// </summary>
        private static void LogCatError (Context activity, System.Exception e)
        {
            try {
                if (activity == null) {
                    return;
                }
                string exceptionMessage = getCurrentDateTime (activity) + " :" + "--------EXCEPTION------ \n";
                if (e.Message != null) {
                    exceptionMessage = exceptionMessage + "Exception Message:" + e.Message + "\n";
                }
                if (e.StackTrace != null) {
                    exceptionMessage = exceptionMessage + "Exception StackTrace:" + e.StackTrace + "\n";
                }
                Android.Util.Log.Error (LOG_TAG, exceptionMessage);
            } catch (System.Exception e2) {
                LogCatError (activity, e2);
                return;
            }
        }

        private static void writeIntoFile (Context activity, string msg)
        {
            try {
                if (activity == null) {
                    return;
                }
                // Logs go in a "Logs/" folder under GetExternalFilesDir(null), and Mkdirs creates
                // it on first use.
                var fileDir = new Java.IO.File (activity.ApplicationContext.GetExternalFilesDir (null), "Logs/");
                if (!fileDir.Exists ()) {
                    fileDir.Mkdirs ();
                }
                // FileMode.Append creates log.txt if it is absent and adds each message at the end
                // after a newline. Any failure is dropped without a trace.
                using (var filePath = new FileStream (Path.Combine (fileDir.AbsolutePath, "log.txt"), FileMode.Append, FileAccess.Write)) {
                    using (StreamWriter writer = new StreamWriter (filePath)) {
                        writer.Write ("\n" + msg);
                    }
                }
            } catch (System.Exception) {
                return;
            }
        }
    }
}
