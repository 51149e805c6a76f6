/*
 * Downloads a file over HTTP with cookies, reports byte progress to a caller-supplied IProgress,
 * and saves the result into a given folder, logging failures instead of throwing.
 * CreateDownloadTask stores the progress reporter and URL in static fields that the static
 * progress handler reads. Its completion handler writes the bytes and sets the count that the task
 * returns. DownloadBytesProgress carries each progress snapshot. RemoveAllDocuments empties a
 * download folder, and the private helpers write byte arrays to disk.
 */
using System;
using System.Net;
using System.IO;
using System.Threading.Tasks;
using System.Net.Http;
using ZalneNix.Shared.Processor.Logger;

namespace ZalneNix.Shared
{
    public class DownloadBytesProgress
    {
        public DownloadBytesProgress(string fileName, int bytesReceived, int totalBytes)
        {
            Filename = fileName;
            BytesReceived = bytesReceived;
            TotalBytes = totalBytes;
        }

        public int BytesReceived { get; private set; }

        public string Filename { get; private set; }

        /// <summary>
        /// Uses exact equality, so it is true only when the received count matches the reported
        /// total.
        /// </summary>
        public bool IsFinished { get { return BytesReceived == TotalBytes; } }

        /// <summary>
        /// This is a fraction from 0 to 1, not a percentage: 512 of 2048 bytes gives 0.25. Float
        /// division means a zero total yields NaN or Infinity instead of throwing.
        /// </summary>
        public float PercentComplete
        {
            get
            {
                return ((float)BytesReceived) / TotalBytes;
            }
        }

        public int TotalBytes { get; private set; }
    }

    /// <summary>
    /// Shared static state: Url, DownloadPath and ReportProgress are overwritten per call, so
    /// overlapping downloads report with the most recent values; each saves into its own folder.
    /// </summary>
    public class DownloadHelper
    {
        public static readonly int BufferSize = 4096;

        public static IProgress<DownloadBytesProgress> ReportProgress;

        public static string Url;

        public static string DownloadPath;

        public static WebClient client;

        /// <summary>
        /// https://docs.microsoft.com/en-us/xamarin/cross-platform/app-fundamentals/backup-and-restore
        /// https://docs.microsoft.com/en-us/xamarin/ios/app-fundamentals/filesystem
        /// </summary>

        public async static Task<int> CreateDownloadTask(string cookies, string urlToDownload, string fileName,
            IProgress<DownloadBytesProgress> progressReporter, string downloadPath)
        {
            // Returns once the transfer has ended and the completed handler has written the file,
            // with the byte count (0 when it failed).
            var receivedBytes = 0;
            try
            {
                // These statics are set before the transfer starts because the progress handler
                // has no other link to this call and reads the reporter and URL from them.
                DownloadPath = downloadPath;
                ReportProgress = progressReporter;
                var webClient = new WebClient();
                Url = urlToDownload;

                webClient.Headers.Add("Cookie", cookies);
                webClient.DownloadProgressChanged += client_DownloadProgressChanged;
                // Runs when the transfer ends and writes the file into this call's downloadPath.
                webClient.DownloadDataCompleted += (s, e) =>
                {
                    try
                    {
                        //Create the file here.
                        byte[] bytes = e.Result;

                        string destinationPath = Path.Combine(downloadPath, fileName);
                        // e.Result throws when the transfer failed or was cancelled, which skips
                        // the write and leaves receivedBytes at 0.
                        receivedBytes = e.Result.Length;
                        // Overwrites any existing file of the same name in downloadPath.
                        File.WriteAllBytes(destinationPath, bytes);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ZalneNixConstants.SystemType.Ios, ex);
                    }
                };
              
                var uri = new Uri(urlToDownload);

                // Because of the await, errors raised by the transfer reach the outer catch, which
                // logs the file name and the target path.
                await webClient.DownloadDataTaskAsync(uri);
            }
            catch (Exception ex)
            {
                Logger.LogInformation(ZalneNixConstants.SystemType.Ios, "Downloading PDF - " + fileName + " to Path :" + downloadPath);
                Logger.LogError(ZalneNixConstants.SystemType.Ios, ex);
            }

            return receivedBytes;
        }

        static void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (ReportProgress != null)
            {
                // Counts arrive as long and are cast to int. The filename is filled from the
                // shared Url, so it carries the URL set by the latest call.
                var progress = new DownloadBytesProgress(Url, (int)e.BytesReceived, (int)e.TotalBytesToReceive);
                ReportProgress.Report(progress);
            }
        }

        private static void AppendAllBytes(string path, byte[] bytes)
        {
            // FileMode.Append creates the file when it is missing and writes after any existing
            // content.
            using (var stream = new FileStream(path, FileMode.Append))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        public static void RemoveAllDocuments(string downloadPath)
        {
            // Also overwrites the shared DownloadPath. Only files directly in the folder are
            // deleted; subfolders and their contents remain. A missing folder makes GetFiles throw
            // to the caller, because nothing here catches it.
            DownloadPath = downloadPath;
            // Create a reference to the current directory.
            DirectoryInfo di = new DirectoryInfo(DownloadPath);

            // Find all files in the current directory.
            FileInfo[] currentFiles = di.GetFiles();

            foreach (FileInfo file in currentFiles)
                file.Delete();
        }

        private static void SaveStreamToFile(string fileFullPath, byte[] bufferBytes)
        {
            // An empty array leaves any existing file untouched.
            if (bufferBytes.Length == 0)
                return;

            var writer = new BinaryWriter(File.OpenWrite(fileFullPath));
            writer.Write(bufferBytes);
            writer.Flush();
            // Closing the writer also closes the file stream it wraps.
            writer.Close();

        }
    }

}
