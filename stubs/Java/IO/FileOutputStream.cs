// Stand-in for java.io.FileOutputStream (Java.IO.FileOutputStream of Mono.Android): writes bytes to a file.
using System.IO;

namespace Java.IO
{
    /// <summary>
    /// Every call goes straight to one FileStream, which the constructor creates or truncates
    /// unless appending; Close and Dispose both release it.
    /// </summary>
    public class FileOutputStream : Java.Lang.Object
    {
        readonly FileStream stream;

        public FileOutputStream(File file) : this(file, false)
        {
        }

        /// <summary>Opens the file for writing, at its end when appending; a missing folder throws FileNotFoundException.</summary>
        public FileOutputStream(File file, bool append)
        {
            try
            {
                stream = new FileStream(file.Path, append ? FileMode.Append : FileMode.Create, FileAccess.Write);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                throw new FileNotFoundException(file.Path + ": open failed: " + e.Message);
            }
        }

        public void Write(byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            stream.Write(buffer, offset, count);
        }

        public void Flush()
        {
            stream.Flush();
        }

        public void Close()
        {
            stream.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                stream.Dispose();
            base.Dispose(disposing);
        }
    }
}
