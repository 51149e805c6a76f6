// Stand-in for android.util.IAttributeSet (Android.Util of Mono.Android): the attributes a view's element
// has in a layout XML, handed to the view's (Context, IAttributeSet) constructor.
using System.Linq;
using System.Xml.Linq;
using Stubs;

namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    /// <summary>The attributes of one element of a layout file.</summary>
    sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement element;

        internal XmlAttributeSet(XElement element)
        {
            this.element = element;
        }

        /// <summary>The raw value of android:NAME, or null.</summary>
        internal string GetAndroidAttribute(string name)
        {
            return (string)element.Attribute(Device.AndroidNs + name);
        }

        /// <summary>The raw value of an attribute of the app's own (any non-android) namespace, or null.</summary>
        internal string GetAppAttribute(string name)
        {
            return (string)element.Attributes().FirstOrDefault(a => a.Name.LocalName == name && a.Name.Namespace != Device.AndroidNs && !a.IsNamespaceDeclaration);
        }
    }
}
