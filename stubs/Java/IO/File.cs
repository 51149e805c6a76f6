// Stand-in for java.io.File (Java.IO.File of Mono.Android): a path on the device (its data folder's files).
using System.IO;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        readonly string path;

        public File(string pathname)
        {
            path = pathname;
        }

        public File(string parent, string child)
        {
            path = parent == null ? child : System.IO.Path.Combine(parent, child);
        }

        public File(File parent, string child) : this(parent?.Path, child)
        {
        }

        public static string Separator => "/";

        public string Path => path;

        public string AbsolutePath => System.IO.Path.GetFullPath(path);

        public bool Exists()
        {
            return System.IO.File.Exists(path) || Directory.Exists(path);
        }

        /// <summary>Makes the folder and its missing parents; false when it exists already or cannot be made.</summary>
        public bool Mkdirs()
        {
            if (Exists())
                return false;
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public override string ToString()
        {
            return path;
        }
    }
}
