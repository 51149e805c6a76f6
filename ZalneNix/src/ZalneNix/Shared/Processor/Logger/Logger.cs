using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ZalneNix.Shared.Processor.Logger
{
	/// <summary>
	/// Logs the messages using .NET <see cref="System.IO.StreamWriter"/>.
	/// </summary>
	public static class Logger
	{

		/// <summary>
		/// Write log with type Exception
		/// </summary>
		/// <returns>Returns log path</returns>
		/// <param name="systemType">Enum to indicate system type</param>
		/// <param name="exceptionToLog">Exception to log</param>
		public static string LogError(ZalneNixConstants.SystemType systemType, Exception exceptionToLog)
		{
			string path = Logger.GetPathForLog(systemType);

			// exceptionToLog must not be null, because its Message, StackTrace and Data are read
			// directly.
			string message = Logger.BuildExceptionMessage(exceptionToLog);

			Logger.WriteFile(path, message);

			return path;
		}

		/// <summary>
		/// Write log with type Information
		/// </summary>
		/// <returns>Returns log path</returns>
		/// <param name="systemType">Enum to indicate system type</param>
		/// <param name="messageToLog">Message to write to log file</param>
		public static string LogInformation(ZalneNixConstants.SystemType systemType, string messageToLog)
		{
			string path = Logger.GetPathForLog(systemType);

			// Invariant culture keeps the timestamp format the same on every device locale.
			string message = string.Format("Date: {0}, [Information]\n Message: {1}\n ", DateTime.Now.ToString(CultureInfo.InvariantCulture), messageToLog);

			Logger.WriteFile(path, message);

			return path;
		}


		/// <summary>
		/// Uses local time, so logging moves to a new file at local midnight. The name is the date
		/// as yyyy_MM_dd, then the suffix, then the extension.
		/// </summary>
		internal static string GetFileNameYyymmdd(string suffix, string extension)
		{
			return DateTime.Now.ToString("yyyy_MM_dd") + suffix + extension;
		}

		private static string BuildExceptionMessage(Exception ex)
		{

			string message = string.Format("Date: {0}, [Exception]\n Message: {1}\n Stack: {2}",
				DateTime.Now.ToString(CultureInfo.InvariantCulture), ex.Message, ex.StackTrace);

			message += "\n Data:";
			// With no Data entries, the text ends at "Data:".
			message = ex.Data.Keys
		.Cast<object>()
		.Aggregate(
			message,
			(current, item) => current + string.Format(" key:{0}, value:{1};", item, ex.Data[item])); // add data


			// Walks the whole InnerException chain, outermost first. Reassigning ex only moves the
			// local reference.
			while (ex.InnerException != null)
			{
				message += Logger.BuildInnerExceptionMessage(ex.InnerException);
				ex = ex.InnerException;
			}

			return message;
		}

		private static string BuildInnerExceptionMessage(Exception ex)
		{
			string message = string.Format("\n  [Inner Exception]\n  Message: {0}\n  Stack: {1}",
				ex.Message, ex.StackTrace);
			message += "\n  Data:";
			return ex.Data.Keys
		.Cast<object>()
		.Aggregate(
			message,
			(current, item) => current + string.Format(" key:{0}, value:{1};", item, ex.Data[item])); // add data


		}

		/// <summary>
		/// Get path for log file
		/// </summary>
		/// <param name="systemType">Enum to indicate system type</param> 
		private static string GetPathForLog(ZalneNixConstants.SystemType systemType)
		{
			// Putting the upper-cased system type in the name gives each type its own daily file.
			return Path.Combine(
				Environment.GetFolderPath(
					Environment.SpecialFolder.LocalApplicationData),
				GetFileNameYyymmdd("TelriRa_Mobile_" + systemType.ToString().ToUpper(), ".log"));
		}

		/// <summary>
		/// The file is opened and closed for each message, so every entry is flushed and the file
		/// released before returning.
		/// </summary>
		private static void WriteFile(string logFilePath, string messageText)
		{
			if (!File.Exists(logFilePath))
			{
				using (StreamWriter sw = File.CreateText(logFilePath))
				{
					sw.WriteLine(messageText);
				}
			}
			else
			{
				using (StreamWriter sw = File.AppendText(logFilePath))
				{
					sw.WriteLine(messageText);
				}
			}
		}
	}
}
