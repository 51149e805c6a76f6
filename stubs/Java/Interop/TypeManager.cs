// Stand-in for Java.Interop.TypeManager of Mono.Android: the Java class name -> managed type lookups that
// binding assemblies register (their __TypeRegistrations.RegisterPackages, called when the assembly is loaded),
// used when a Java object is wrapped and the managed type isn't given directly.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, List<Converter<string, Type>>> packageLookups = new Dictionary<string, List<Converter<string, Type>>>();

        /// <summary>packages[i] (a Java package, e.g. "com/evsanix/recognition") is looked up by lookups[i].</summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            if (packages == null)
                throw new ArgumentNullException(nameof(packages));
            if (lookups == null)
                throw new ArgumentNullException(nameof(lookups));
            if (packages.Length != lookups.Length)
                throw new ArgumentException("`packages` and `lookups` arrays must have same number of elements.");
            lock (gate) {
                for (int i = 0; i < packages.Length; i++) {
                    if (!packageLookups.TryGetValue(packages[i], out var list))
                        packageLookups[packages[i]] = list = new List<Converter<string, Type>>();
                    list.Add(lookups[i]);
                }
            }
        }

        /// <summary>The managed type name of the "javaName:managedName" entry for javaType, or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var prefix = javaType + ":";
            foreach (var mapping in mappings)
                if (mapping.StartsWith(prefix, StringComparison.Ordinal))
                    return mapping.Substring(prefix.Length);
            return null;
        }

        /// <summary>The managed type registered for a Java class name (e.g. "com/evsanix/recognition/RecognitionContext").</summary>
        internal static Type GetJavaToManagedType(string javaClass)
        {
            var slash = javaClass.LastIndexOf('/');
            if (slash < 0)
                return null;
            Converter<string, Type>[] lookups;
            lock (gate) {
                if (!packageLookups.TryGetValue(javaClass.Substring(0, slash), out var list))
                    return null;
                lookups = list.ToArray();
            }
            foreach (var lookup in lookups) {
                var type = lookup(javaClass);
                if (type != null)
                    return type;
            }
            return null;
        }
    }
}
