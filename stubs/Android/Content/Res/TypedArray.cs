// Stand-in for android.content.res.TypedArray (Android.Content.Res of Mono.Android): the values a view's XML
// gives for the attributes asked for (ids of the app's Resource.Attribute, index i for attrs[i]).
using Android.Util;
using Stubs;

namespace Android.Content.Res
{
    public class TypedArray : Java.Lang.Object
    {
        readonly XmlAttributeSet set;
        readonly int[] attrs;

        internal TypedArray(XmlAttributeSet set, int[] attrs)
        {
            this.set = set;
            this.attrs = attrs;
        }

        /// <summary>The attribute's value (a @string/ reference resolved), or null when the XML does not give it.</summary>
        public string GetString(int index)
        {
            if (set == null || attrs == null || index < 0 || index >= attrs.Length)
                return null;
            string name = Device.ResourceName("Attribute", attrs[index]);
            return name == null ? null : Device.ResolveValue(set.GetAppAttribute(name));
        }

        public void Recycle()
        {
        }
    }
}
