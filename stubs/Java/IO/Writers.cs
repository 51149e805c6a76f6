// Stand-in for java.io.Writer, StringWriter and PrintWriter (Java.IO of Mono.Android): text written into a
// string, or printed line by line into another writer.
namespace Java.IO
{
    public abstract class Writer : Java.Lang.Object
    {
        internal abstract void Write(string str);

        internal virtual void Flush()
        {
        }
    }

    public class StringWriter : Writer
    {
        readonly System.Text.StringBuilder buffer = new System.Text.StringBuilder();

        internal override void Write(string str)
        {
            buffer.Append(str);
        }

        public override string ToString()
        {
            return buffer.ToString();
        }
    }

    public class PrintWriter : Writer
    {
        readonly Writer output;

        public PrintWriter(Writer output)
        {
            this.output = output;
        }

        internal override void Write(string str)
        {
            output.Write(str);
        }

        internal void Println(string x)
        {
            output.Write((x ?? "null") + "\n");
        }

        internal override void Flush()
        {
            output.Flush();
        }
    }
}
