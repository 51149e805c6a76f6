// Stand-in for java.io.Writer, StringWriter and PrintWriter (Java.IO of Mono.Android): text written into a
// string, or printed line by line into another writer.
namespace Java.IO
{
    public abstract class Writer : Java.Lang.Object
    {
        public abstract void Write(string str);

        public virtual void Flush()
        {
        }
    }

    public class StringWriter : Writer
    {
        readonly System.Text.StringBuilder buffer = new System.Text.StringBuilder();

        public override void Write(string str)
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

        public override void Write(string str)
        {
            output.Write(str);
        }

        public void Println(string x)
        {
            output.Write((x ?? "null") + "\n");
        }

        public override void Flush()
        {
            output.Flush();
        }
    }
}
