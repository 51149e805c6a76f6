// Stand-in for java.lang.StringBuilder (Java.Lang.StringBuilder of Mono.Android): text built by appending.
namespace Java.Lang
{
    public sealed class StringBuilder : Object
    {
        readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

        public StringBuilder Append(string str)
        {
            text.Append(str ?? "null");
            return this;
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }
}
