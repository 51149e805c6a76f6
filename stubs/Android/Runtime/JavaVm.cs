// The stand-in device's Java VM, behind the JNI stand-in (JNIEnv): handles (references) that stand for Java
// objects, Java classes found by their Java names (the stand-in Java side in stubs/Evsanix, classes marked
// [JavaClass], and a few core classes), field and method IDs resolved by name and JNI signature, calls, and
// Java exceptions. It also loads the binding assemblies' Java.Interop.__TypeRegistrations, as the Android
// runtime does when an assembly is loaded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Stubs
{
    /// <summary>Marks a class of the stand-in Java side with the Java class name it stands for.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>A Java exception (its Java class name and message) thrown by the stand-in Java side.</summary>
    public class JavaException : Exception
    {
        public JavaException(string javaClass, string message)
            : base(message)
        {
            JavaClass = javaClass;
        }

        public string JavaClass { get; private set; }

        public static JavaException IllegalArgument(string message) => new JavaException("java/lang/IllegalArgumentException", message);
        public static JavaException IllegalState(string message) => new JavaException("java/lang/IllegalStateException", message);
        public static JavaException NullPointer(string message) => new JavaException("java/lang/NullPointerException", message);
    }

    /// <summary>java.util.Date of the stand-in Java side: an instant, shown in the device's time zone.</summary>
    [JavaClass("java/util/Date")]
    public sealed class JavaDate
    {
        public JavaDate(DateTime local)
        {
            Value = local;
        }

        public DateTime Value { get; private set; }

        public string toString()
        {
            var offset = TimeZoneInfo.Local.GetUtcOffset(Value);
            var zone = offset == TimeSpan.Zero ? "UTC" : "GMT" + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hh\\:mm");
            return Value.ToString("ddd MMM dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + zone + " " + Value.Year;
        }
    }

    /// <summary>A Java class: its name, the C# type that implements it (if any) and its superclass.</summary>
    internal sealed class JavaClass
    {
        public string Name;
        public Type Type;
        public JavaClass Super;
    }

    /// <summary>A field, method or constructor ID.</summary>
    internal sealed class JavaMember
    {
        public JavaClass Owner;
        public string Name;
        public MethodBase Method;
        public FieldInfo Field;
    }

    internal static class JavaVm
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, Java.Lang.Object> peers = new Dictionary<object, Java.Lang.Object>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<Type, JavaClass> classes = new Dictionary<Type, JavaClass>();
        static readonly Dictionary<string, IntPtr> memberIds = new Dictionary<string, IntPtr>();
        static readonly List<JavaMember> members = new List<JavaMember>();
        static readonly HashSet<Assembly> loaded = new HashSet<Assembly>();
        static Dictionary<string, Type> javaTypes;
        static long lastRef = 0x10000;

        [ThreadStatic] static Exception pending;
        [ThreadStatic] static int javaCalls;

        static readonly Dictionary<Type, string> coreNames = new Dictionary<Type, string> {
            { typeof(object), "java/lang/Object" },
            { typeof(string), "java/lang/String" },
            { typeof(bool), "java/lang/Boolean" },
            { typeof(int), "java/lang/Integer" },
            { typeof(long), "java/lang/Long" },
            { typeof(double), "java/lang/Double" },
            { typeof(decimal), "java/math/BigDecimal" },
        };

        static JavaVm()
        {
            // The runtime registers each assembly's type registrations once, when the assembly is loaded.
            AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => LoadAssembly(e.LoadedAssembly);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                LoadAssembly(assembly);
        }

        static void LoadAssembly(Assembly assembly)
        {
            lock (gate) {
                if (!loaded.Add(assembly))
                    return;
            }
            if (assembly.IsDynamic)
                return;
            var registrations = assembly.GetType("Java.Interop.__TypeRegistrations", false);
            var register = registrations?.GetMethod("RegisterPackages", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            register?.Invoke(null, null);
        }

        // ---- references ----

        internal static IntPtr NewRef(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate) {
                // Every handle stays valid on every thread until DeleteRef, whereas a JNI local
                // reference belongs to one thread and is freed when the native method returns;
                // handles never deleted here keep their objects alive in refs.
                lastRef += 8;
                var handle = new IntPtr(lastRef);
                refs[handle] = value;
                return handle;
            }
        }

        internal static object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate) {
                if (refs.TryGetValue(handle, out var value))
                    return value;
            }
            throw new InvalidOperationException("JNI ERROR: invalid reference 0x" + handle.ToString("x"));
        }

        internal static void DeleteRef(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (gate)
                refs.Remove(handle);
        }

        /// <summary>Whether the receiver takes over the reference (and deletes it when done with it).</summary>
        internal static bool Transfers(JniHandleOwnership transfer) => (transfer & (JniHandleOwnership.TransferLocalRef | JniHandleOwnership.TransferGlobalRef)) != 0;

        /// <summary>The handle of a managed object: a peer's handle, or, for a stand-in that is its own Java
        /// object (e.g. a java.io.File or an android.content.Context of the stubs), a new one for itself.</summary>
        internal static IntPtr HandleOf(Java.Lang.Object value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value.Handle == IntPtr.Zero)
                value.AttachSelf(NewRef(value));
            return value.Handle;
        }

        /// <summary>SetHandle: the peer takes over (or copies) the reference and is known as the object's peer.</summary>
        internal static IntPtr Attach(Java.Lang.Object peer, IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return IntPtr.Zero;
            var target = Deref(handle);
            var own = Transfers(transfer) ? handle : NewRef(target);
            if ((transfer & JniHandleOwnership.DoNotRegister) == 0 && !ReferenceEquals(target, peer))
                lock (gate)
                    peers[target] = peer;
            return own;
        }

        /// <summary>GetObject: the existing peer, the stand-in itself, a java.lang.String or Long as the stubs'
        /// Java.Lang.String or Long, or a new wrapper of the type the Java class maps to (the type registrations,
        /// walking up the superclasses), else of the requested type.</summary>
        internal static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type requested)
        {
            if (handle == IntPtr.Zero)
                return null;
            var target = Deref(handle);
            Java.Lang.Object existing = target as Java.Lang.Object;
            if (existing == null)
                lock (gate)
                    peers.TryGetValue(target, out existing);
            if (!requested.IsInstanceOfType(existing))
                existing = target is string text ? (Java.Lang.Object) text : target is long number ? new Java.Lang.Long(number) : null;
            if (requested.IsInstanceOfType(existing)) {
                if (Transfers(transfer))
                    DeleteRef(handle);
                return existing;
            }
            var type = requested == typeof(Java.Lang.Object) ? typeof(JavaPeer) : requested;
            for (var klass = ClassOf(target); klass != null; klass = klass.Super) {
                var mapped = Java.Interop.TypeManager.GetJavaToManagedType(klass.Name);
                if (mapped != null) {
                    if (requested.IsAssignableFrom(mapped))
                        type = mapped;
                    break;
                }
            }
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (ctor == null)
                throw new NotSupportedException("No (IntPtr, JniHandleOwnership) constructor on " + type.FullName + " to wrap " + ClassOf(target).Name);
            return ctor.Invoke(new object[] { handle, transfer });
        }

        // ---- classes ----

        internal static JavaClass FindClass(string name)
        {
            var type = JavaTypes().TryGetValue(name, out var t) ? t : coreNames.FirstOrDefault(p => p.Value == name).Key;
            if (type == null)
                throw Surface(new JavaException("java/lang/NoClassDefFoundError", name));
            return ClassFor(type);
        }

        /// <summary>The classes of the stand-in Java side by their Java names.</summary>
        static Dictionary<string, Type> JavaTypes()
        {
            lock (gate) {
                if (javaTypes == null) {
                    javaTypes = new Dictionary<string, Type>();
                    foreach (var type in typeof(JavaVm).Assembly.GetTypes()) {
                        var java = type.GetCustomAttribute<JavaClassAttribute>();
                        if (java != null)
                            javaTypes[java.Name] = type;
                    }
                }
                return javaTypes;
            }
        }

        /// <summary>The Java class name of a C# type of the Java side: [JavaClass], a core class, or for a
        /// stand-in of an Android or Java class its [Register] name or its namespace in lower case.</summary>
        internal static string NameOf(Type type)
        {
            if (type.IsArray)
                return Signature(type);
            var java = type.GetCustomAttribute<JavaClassAttribute>();
            if (java != null)
                return java.Name;
            if (coreNames.TryGetValue(type, out var core))
                return core;
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            if (register != null && register.Name.Contains('/'))
                return register.Name;
            if (typeof(Java.Lang.Object).IsAssignableFrom(type))
                return type.Namespace.ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
            throw new NotSupportedException("Not a type of the Java side: " + type.FullName);
        }

        internal static JavaClass ClassFor(Type type)
        {
            if (type == typeof(Java.Lang.Object))
                type = typeof(object);
            lock (gate) {
                if (classes.TryGetValue(type, out var known))
                    return known;
            }
            var super = type == typeof(object) ? null
                : ClassFor(type.IsArray || type.IsValueType || type.BaseType == null ? typeof(object) : type.BaseType);
            var klass = new JavaClass { Name = NameOf(type), Type = type, Super = super };
            lock (gate) {
                if (!classes.ContainsKey(type))
                    classes[type] = klass;
                return classes[type];
            }
        }

        internal static JavaClass ClassOf(object value) => ClassFor(value.GetType());

        internal static string Signature(Type type)
        {
            if (type == typeof(void)) return "V";
            if (type == typeof(bool)) return "Z";
            if (type == typeof(byte) || type == typeof(sbyte)) return "B";
            if (type == typeof(char)) return "C";
            if (type == typeof(short)) return "S";
            if (type == typeof(int)) return "I";
            if (type == typeof(long)) return "J";
            if (type == typeof(float)) return "F";
            if (type == typeof(double)) return "D";
            if (type.IsArray) return "[" + Signature(type.GetElementType());
            return "L" + NameOf(type) + ";";
        }

        static string Signature(MethodBase method)
        {
            var result = method is MethodInfo info ? info.ReturnType : typeof(void);
            return "(" + string.Concat(method.GetParameters().Select(p => Signature(p.ParameterType))) + ")" + Signature(result);
        }

        // ---- field and method IDs ----

        internal static IntPtr GetMemberId(IntPtr jclass, string name, string signature, bool isStatic, bool isField)
        {
            var owner = Deref(jclass) as JavaClass ?? throw new InvalidOperationException("JNI ERROR: not a class reference");
            var key = owner.Name + (isStatic ? " static " : " ") + (isField ? "field " : "") + name + signature;
            lock (gate) {
                if (memberIds.TryGetValue(key, out var id))
                    return id;
            }
            var member = Resolve(owner, name, signature, isStatic, isField)
                ?? throw Surface(new JavaException(isField ? "java/lang/NoSuchFieldError" : "java/lang/NoSuchMethodError", owner.Name + "." + name + signature));
            lock (gate) {
                members.Add(member);
                var id = new IntPtr(members.Count);
                memberIds[key] = id;
                return id;
            }
        }

        static JavaMember Resolve(JavaClass owner, string name, string signature, bool isStatic, bool isField)
        {
            const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            var flags = any | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            for (var klass = owner; klass != null; klass = klass.Super) {
                // String, Boolean, Integer, Long, Double and BigDecimal map to .NET types, so
                // their fields and methods are never found here, where a real VM would resolve,
                // for example, String.length().
                if (klass.Type == null || coreNames.ContainsKey(klass.Type) && klass.Type != typeof(object))
                    continue;
                if (isField) {
                    var field = klass.Type.GetFields(flags).FirstOrDefault(f => f.Name == name && Signature(f.FieldType) == signature);
                    if (field != null)
                        return new JavaMember { Owner = klass, Name = name, Field = field };
                    continue;
                }
                MethodBase method = name == "<init>"
                    ? (klass == owner ? klass.Type.GetConstructors(any | BindingFlags.Instance).FirstOrDefault(c => Signature(c) == signature) : null)
                    : klass.Type.GetMethods(flags).FirstOrDefault(m => m.Name == name && Signature(m) == signature);
                if (method != null)
                    return new JavaMember { Owner = klass, Name = name, Method = method };
            }
            return null;
        }

        internal static JavaMember Member(IntPtr id)
        {
            lock (gate) {
                var index = id.ToInt64() - 1;
                if (index < 0 || index >= members.Count)
                    throw new InvalidOperationException("JNI ERROR: invalid field or method ID");
                return members[(int) index];
            }
        }

        /// <summary>Object.toString of the Java side (for the objects JavaPeer stands for).</summary>
        internal static string JavaToString(object value)
        {
            switch (value) {
            case string text: return text;
            case bool flag: return flag ? "true" : "false";
            // Whole doubles print without a decimal point here, so 1.0 gives "1", where Java's
            // Double.toString gives "1.0".
            case IFormattable number: return number.ToString(null, CultureInfo.InvariantCulture);
            case JavaDate date: return date.toString();
            }
            return ClassOf(value).Name.Replace('/', '.') + "@" + RuntimeHelpers.GetHashCode(value).ToString("x");
        }

        // ---- instances and calls ----

        internal static IntPtr AllocObject(IntPtr jclass)
        {
            var klass = Deref(jclass) as JavaClass ?? throw new InvalidOperationException("JNI ERROR: not a class reference");
            if (klass.Type == null || klass.Type.IsAbstract)
                throw Surface(new JavaException("java/lang/InstantiationException", klass.Name));
            return NewRef(RuntimeHelpers.GetUninitializedObject(klass.Type));
        }

        internal static unsafe object Call(IntPtr jobject, IntPtr methodId, JValue* args, bool nonvirtual)
        {
            var member = Member(methodId);
            var method = member.Method ?? throw new InvalidOperationException("JNI ERROR: not a method ID");
            var target = method.IsStatic ? null : Deref(jobject);
            if (!method.IsStatic && target == null)
                throw Surface(JavaException.NullPointer("Attempt to invoke " + member.Owner.Name + "." + member.Name + " on a null object reference"));
            var parameters = method.GetParameters();
            var values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                values[i] = FromJValue(args[i], parameters[i].ParameterType);
            object result;
            javaCalls++;
            try {
                if (method is ConstructorInfo ctor)
                    result = ctor.Invoke(target, values);
                else if (nonvirtual && method.IsVirtual && target.GetType() != method.DeclaringType)
                    result = NonvirtualInvoker((MethodInfo) method)(target, values);
                else
                    result = method.Invoke(target, values);
            } catch (TargetInvocationException e) {
                pending = null;
                throw Surface(e.InnerException);
            } catch (Exception e) when (!(e is Java.Lang.Throwable)) {
                pending = null;
                throw Surface(e);
            } finally {
                javaCalls--;
            }
            ThrowPending();
            return result;
        }

        internal static object GetStaticField(IntPtr fieldId)
        {
            var member = Member(fieldId);
            return (member.Field ?? throw new InvalidOperationException("JNI ERROR: not a field ID")).GetValue(null);
        }

        static object FromJValue(JValue value, Type type)
        {
            if (type == typeof(bool)) return value.z;
            if (type == typeof(sbyte)) return value.b;
            if (type == typeof(byte)) return (byte) value.b;
            if (type == typeof(char)) return value.c;
            if (type == typeof(short)) return value.s;
            if (type == typeof(int)) return value.i;
            if (type == typeof(long)) return value.j;
            if (type == typeof(float)) return value.f;
            if (type == typeof(double)) return value.d;
            var target = Deref(value.l);
            if (target != null && !type.IsInstanceOfType(target))
                throw new InvalidOperationException("JNI ERROR: " + ClassOf(target).Name + " passed where " + NameOf(type) + " is expected");
            return target;
        }

        static readonly Dictionary<MethodInfo, Func<object, object[], object>> nonvirtuals = new Dictionary<MethodInfo, Func<object, object[], object>>();

        /// <summary>A call of exactly this method, not of an override (CallNonvirtual*Method).</summary>
        static Func<object, object[], object> NonvirtualInvoker(MethodInfo method)
        {
            lock (gate) {
                if (nonvirtuals.TryGetValue(method, out var known))
                    return known;
            }
            var dynamic = new DynamicMethod("nonvirtual_" + method.Name, typeof(object), new[] { typeof(object), typeof(object[]) }, method.DeclaringType.Module, true);
            var il = dynamic.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Castclass, method.DeclaringType);
            var parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++) {
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, i);
                il.Emit(OpCodes.Ldelem_Ref);
                il.Emit(OpCodes.Unbox_Any, parameters[i].ParameterType);
            }
            il.Emit(OpCodes.Call, method);
            if (method.ReturnType == typeof(void))
                il.Emit(OpCodes.Ldnull);
            else if (method.ReturnType.IsValueType)
                il.Emit(OpCodes.Box, method.ReturnType);
            il.Emit(OpCodes.Ret);
            var invoker = (Func<object, object[], object>) dynamic.CreateDelegate(typeof(Func<object, object[], object>));
            lock (gate)
                nonvirtuals[method] = invoker;
            return invoker;
        }

        // ---- exceptions ----

        /// <summary>A managed exception escaping a native method: pending until the Java call that led to it
        /// returns to managed code, where it is thrown; with no Java call under way it goes on at once.</summary>
        internal static void RaisePending(Exception e)
        {
            if (javaCalls == 0)
                ExceptionDispatchInfo.Capture(e).Throw();
            pending = e;
        }

        static void ThrowPending()
        {
            var e = pending;
            pending = null;
            if (e != null)
                throw e;
        }

        /// <summary>A Java exception surfaces in managed code as the stubs' Java.Lang.RuntimeException (for the
        /// runtime exceptions), Exception or Throwable (errors), with the Java exception's class and message.</summary>
        internal static Exception Surface(Exception e)
        {
            if (e is Java.Lang.Throwable)
                return e;
            var java = e as JavaException;
            var javaClass = java?.JavaClass ?? (e is NullReferenceException ? "java/lang/NullPointerException"
                : e is ArgumentException ? "java/lang/IllegalArgumentException"
                : e is InvalidOperationException ? "java/lang/IllegalStateException" : "java/lang/RuntimeException");
            var message = javaClass.Replace('/', '.') + ": " + e.Message;
            // Mono.Android would throw the bound type of the Java class itself, such as
            // Java.Lang.IllegalStateException or Java.Lang.InstantiationException; here only these
            // three types are thrown, so a catch for a more specific Java exception type never
            // matches, and the Java class shows only in the message.
            return javaClass.EndsWith("Error") ? new Java.Lang.Throwable(message)
                : javaClass == "java/lang/InstantiationException" ? new Java.Lang.Exception(message) : new Java.Lang.RuntimeException(message);
        }
    }

    /// <summary>The managed peer of a Java object whose class has no binding: its ToString is the object's toString.</summary>
    internal sealed class JavaPeer : Java.Lang.Object
    {
        JavaPeer(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public override string ToString() => JavaVm.JavaToString(JavaVm.Deref(Handle));
    }
}
