// Stand-in for android.webkit.MimeTypeMap (Android.Webkit.MimeTypeMap of Mono.Android): the platform's table
// of file extensions and their MIME types.
using System.Collections.Generic;

namespace Android.Webkit
{
    public sealed class MimeTypeMap : Java.Lang.Object
    {
        /// <summary>
        /// This table is a small fixed set, while Android's covers far more extensions, so many
        /// give null here where Android returns a type.
        /// </summary>
        static readonly Dictionary<string, string> types = new Dictionary<string, string>
        {
            { "pdf", "application/pdf" },
            { "doc", "application/msword" },
            { "docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { "xls", "application/vnd.ms-excel" },
            { "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { "ppt", "application/vnd.ms-powerpoint" },
            { "pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation" },
            { "txt", "text/plain" },
            { "csv", "text/comma-separated-values" },
            { "htm", "text/html" },
            { "html", "text/html" },
            { "xml", "text/xml" },
            { "rtf", "application/rtf" },
            { "zip", "application/zip" },
            { "jpg", "image/jpeg" },
            { "jpeg", "image/jpeg" },
            { "png", "image/png" },
            { "gif", "image/gif" },
            { "mp4", "video/mp4" },
        };

        MimeTypeMap()
        {
        }

        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        /// <summary>The MIME type of the extension (without the dot), or null when unknown.</summary>
        public string GetMimeTypeFromExtension(string extension)
        {
            return extension != null && types.TryGetValue(extension, out string type) ? type : null;
        }
    }
}
