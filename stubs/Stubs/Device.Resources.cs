// The stand-in device's view of the app's resources: the ids of the app's generated Resource class (found by
// reflection), the values of Resources/values/*.xml (strings, colours) and the layouts of
// Resources/layout/*.xml, all in the app's output folder. Inflating a layout makes its views through their
// (Context, IAttributeSet) constructors: Android widgets by tag, the app's own views by full class name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Stubs
{
    public static partial class Device
    {
        static Dictionary<string, XElement> resources;

        /// <summary>A nested class (Layout, Id, String, Color, Attribute, ...) of the app's Resource class.</summary>
        static Type ResourceClass(string kind)
        {
            var resource = TypesOf(AppAssembly).FirstOrDefault(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Layout") != null);
            return resource?.GetNestedType(kind);
        }

        static IEnumerable<(string Name, int Value)> ResourceFields(string kind)
        {
            var type = ResourceClass(kind);
            if (type == null)
                yield break;
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.FieldType != typeof(int))
                    continue;
                yield return (field.Name, (int)(field.IsLiteral ? field.GetRawConstantValue() : field.GetValue(null)));
            }
        }

        /// <summary>The name of the app's resource id of that kind, or null.</summary>
        internal static string ResourceName(string kind, int id)
        {
            foreach (var field in ResourceFields(kind))
                if (field.Value == id)
                    return field.Name;
            return null;
        }

        /// <summary>The app's resource id of that kind and name, or null.</summary>
        internal static int? ResourceId(string kind, string name)
        {
            foreach (var field in ResourceFields(kind))
                if (field.Name == name)
                    return field.Value;
            return null;
        }

        /// <summary>"@+id/NAME" or "@id/NAME" gives NAME.</summary>
        internal static string IdNameOf(string reference)
        {
            if (reference == null)
                return null;
            int slash = reference.IndexOf('/');
            return reference.StartsWith("@") && slash > 0 ? reference.Substring(slash + 1) : reference;
        }

        /// <summary>The app's values (Resources/values/*.xml) by "type/name", e.g. "string/app_name".</summary>
        static Dictionary<string, XElement> Values
        {
            get
            {
                lock (appsLock)
                {
                    if (resources == null)
                    {
                        resources = new Dictionary<string, XElement>();
                        string folder = Path.Combine(AppDir, "Resources", "values");
                        if (Directory.Exists(folder))
                            foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                                foreach (var e in XDocument.Load(file).Root.Elements())
                                    resources[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e;
                    }
                    return resources;
                }
            }
        }

        internal static string StringResource(int id)
        {
            string name = ResourceName("String", id);
            return name == null ? null : StringByName(name);
        }

        static string StringByName(string name)
        {
            return Values.TryGetValue("string/" + name, out var e) ? StringValue(e.Value) : null;
        }

        internal static int? ColorResource(int id)
        {
            string name = ResourceName("Color", id);
            return name == null ? null : ColorByName(name);
        }

        static int? ColorByName(string name)
        {
            if (!Values.TryGetValue("color/" + name, out var e))
                return null;
            string value = e.Value.Trim();
            if (value.StartsWith("@color/"))
                return ColorByName(value.Substring("@color/".Length));
            return Android.Graphics.Color.ParseColor(value).Argb;
        }

        /// <summary>An attribute's value: a @string/NAME reference gives that string, anything else is itself.</summary>
        internal static string ResolveValue(string value)
        {
            if (value != null && value.StartsWith("@string/"))
                return StringByName(value.Substring("@string/".Length)) ?? value;
            return value;
        }

        /// <summary>
        /// A string as Android compiles it: outside double quotes runs of white space become one space (and
        /// the ends are trimmed), quotes are dropped, and \n \t \' \" \\ \@ \? \uXXXX are unescaped.
        /// </summary>
        static string StringValue(string raw)
        {
            var text = new StringBuilder();
            bool quoted = false, space = false;
            for (int i = 0; i < raw.Length; i++)
            {
                char c = raw[i];
                if (c == '"')
                {
                    quoted = !quoted;
                    continue;
                }
                if (!quoted && char.IsWhiteSpace(c))
                {
                    space = true;
                    continue;
                }
                if (space && text.Length > 0)
                    text.Append(' ');
                space = false;
                if (c == '\\' && i + 1 < raw.Length)
                {
                    char n = raw[++i];
                    if (n == 'n') text.Append('\n');
                    else if (n == 't') text.Append('\t');
                    else if (n == 'u' && i + 4 < raw.Length) { text.Append((char)Convert.ToInt32(raw.Substring(i + 1, 4), 16)); i += 4; }
                    else text.Append(n);
                    continue;
                }
                text.Append(c);
            }
            return text.ToString();
        }

        /// <summary>The views of the app's layout (its Resource.Layout id); the root keeps the layout's name.</summary>
        internal static View Inflate(Context context, int layoutId)
        {
            string name = ResourceName("Layout", layoutId)
                ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + layoutId.ToString("x"));
            var view = CreateView(context, XDocument.Load(Path.Combine(AppDir, "Resources", "layout", name + ".xml")).Root);
            view.LayoutName = name;
            return view;
        }

        static View CreateView(Context context, XElement element)
        {
            string tag = element.Name.LocalName;
            var type = ViewType(tag) ?? throw new InvalidOperationException("Binary XML: Error inflating class " + tag);
            var constructor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) })
                ?? throw new InvalidOperationException("Binary XML: Error inflating class " + tag + ": no (Context, IAttributeSet) constructor");
            View view;
            try
            {
                view = (View)constructor.Invoke(new object[] { context, new XmlAttributeSet(element) });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            foreach (var child in element.Elements())
            {
                if (!(view is ViewGroup group))
                    throw new InvalidOperationException("Binary XML: " + tag + " cannot have children");
                group.AddView(CreateView(context, child));
            }
            return view;
        }

        /// <summary>A tag with dots names a class of the app (or of the platform); a plain tag is an Android widget.</summary>
        static Type ViewType(string tag)
        {
            if (tag.Contains('.'))
                return AppAssemblies().Append(typeof(Device).Assembly).SelectMany(TypesOf)
                    .FirstOrDefault(t => string.Equals(t.FullName, tag, StringComparison.OrdinalIgnoreCase) && typeof(View).IsAssignableFrom(t));
            return TypesOf(typeof(Device).Assembly).FirstOrDefault(t => t.Name == tag && typeof(View).IsAssignableFrom(t)
                && (t.Namespace == "Android.Widget" || t.Namespace == "Android.Webkit" || t.Namespace == "Android.Views"));
        }
    }
}
