// Stand-in for the Android runtime's Java VM and JNI: a heap of Java objects behind handles, the
// Java classes that the app's Java libraries define (their Java side, written as IJavaArchive
// stand-ins), and dispatch both ways: a call made through JNI reaches the Java class's method by
// its name and signature, and a Java call on an object implemented in managed code reaches the
// managed method through its [Register] connector, as Android's generated callable wrappers do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Android.Runtime
{
    /// <summary>A Java library's classes (its Java side), defined into the VM when it starts.</summary>
    public interface IJavaArchive
    {
        void Define(JavaVM vm);
    }

    /// <summary>A Java method: the receiver (null for a static one) and the arguments, as Java values.</summary>
    public delegate object JavaMethod(JavaObject self, object[] args);

    public sealed class JavaClass
    {
        internal JavaClass(string name, JavaClass super, JavaClass[] interfaces, bool isInterface, Type managedType)
        {
            Name = name;
            Super = super;
            Interfaces = interfaces;
            IsInterface = isInterface;
            ManagedType = managedType;
        }

        public string Name { get; }
        public JavaClass Super { get; }
        public JavaClass[] Interfaces { get; }
        public bool IsInterface { get; }

        /// <summary>For a class generated for a managed type (a callable wrapper): that type.</summary>
        public Type ManagedType { get; }

        internal readonly Dictionary<string, JavaMethod> Methods = new Dictionary<string, JavaMethod>();
        internal readonly Dictionary<string, JavaMethod> StaticMethods = new Dictionary<string, JavaMethod>();
        internal readonly Dictionary<string, JavaMethod> Constructors = new Dictionary<string, JavaMethod>();
        public readonly Dictionary<string, object> StaticFields = new Dictionary<string, object>();

        /// <summary>An instance method, by "name.(signature)".</summary>
        public JavaClass Method(string nameAndSignature, JavaMethod body)
        {
            Methods[nameAndSignature] = body;
            return this;
        }

        public JavaClass Static(string nameAndSignature, JavaMethod body)
        {
            StaticMethods[nameAndSignature] = body;
            return this;
        }

        /// <summary>A constructor, by its signature, e.g. "()V".</summary>
        public JavaClass Constructor(string signature, JavaMethod body)
        {
            Constructors[signature] = body;
            return this;
        }

        public bool IsAssignableTo(JavaClass other) =>
            other == this || (Super != null && Super.IsAssignableTo(other)) || Interfaces.Any(i => i.IsAssignableTo(other));

        public override string ToString() => Name;
    }

    public sealed class JavaObject
    {
        public JavaObject(JavaClass javaClass) => Class = javaClass;

        public JavaClass Class { get; }

        /// <summary>The managed object that stands for this Java object, once there is one.</summary>
        public Java.Lang.Object Peer { get; internal set; }

        public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();

        public object this[string field]
        {
            get => Fields.TryGetValue(field, out var value) ? value : null;
            set => Fields[field] = value;
        }
    }

    public sealed class JavaVM
    {
        static readonly Lazy<JavaVM> current = new Lazy<JavaVM>(() => new JavaVM().Start(), LazyThreadSafetyMode.ExecutionAndPublication);

        public static JavaVM Current => current.Value;

        readonly object sync = new object();
        readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
        readonly Dictionary<long, object> references = new Dictionary<long, object>();
        readonly List<(string Name, string Signature)> methodIds = new List<(string, string)>();
        long nextReference = 0x1000;
        Dictionary<string, Type> boundTypes;

        JavaVM Start()
        {
            foreach (var name in new[] { "java/lang/Object", "java/lang/Class" })
                DefineClass(name, name == "java/lang/Object" ? null : "java/lang/Object");
            DefineClass("java/lang/String");
            DefineClass("java/lang/Enum")
                .Method("name.()Ljava/lang/String;", (self, args) => self["name"]);
            DefineClass("java/lang/Throwable")
                .Constructor("(Ljava/lang/String;)V", (self, args) => self["message"] = args[0])
                .Method("getMessage.()Ljava/lang/String;", (self, args) => self["message"]);
            DefineClass("java/lang/Integer")
                .Method("intValue.()I", (self, args) => self["value"]);
            DefineClass("java/util/Date")
                .Constructor("(J)V", (self, args) => self["time"] = args[0]);
            DefineInterface("java/util/Collection");
            DefineClass("java/util/ArrayList", "java/lang/Object", "java/util/Collection");
            DefineClass("android/content/Context");
            DefineClass("android/os/Bundle");
            DefineClass("android/view/View");
            DefineClass("android/view/ViewGroup", "android/view/View");
            DefineClass("android/widget/ImageView", "android/view/View");
            DefineClass("androidx/fragment/app/Fragment");
            DefineClass("androidx/recyclerview/widget/RecyclerView$ViewHolder");
            // Glide's request builder keeps the options applied to it; into hands the view what it loads.
            DefineClass("com/bumptech/glide/RequestBuilder")
                .Method("apply.(Lcom/bumptech/glide/request/BaseRequestOptions;)Lcom/bumptech/glide/RequestBuilder;", (self, args) => { self["options"] = args[0]; return self; })
                .Method("into.(Landroid/widget/ImageView;)Lcom/bumptech/glide/request/target/ViewTarget;", (self, args) => { ((JavaObject)args[0])["drawable"] = self["model"]; return null; });
            DefineInterface("kotlin/jvm/functions/Function1");

            // The app's Java libraries, and the runtime's type registrations of its bindings.
            foreach (var assembly in DeviceHost.InstalledAssemblies)
            {
                foreach (var archive in assembly.GetTypes().Where(t => typeof(IJavaArchive).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface))
                    ((IJavaArchive)Activator.CreateInstance(archive)).Define(this);
                assembly.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(null, null);
            }
            return this;
        }

        // ---- classes ----

        public JavaClass DefineClass(string name, string super = "java/lang/Object", params string[] interfaces) =>
            Define(new JavaClass(name, super == null ? null : FindClass(super), interfaces.Select(FindClass).ToArray(), false, null));

        public JavaClass DefineInterface(string name, params string[] interfaces) =>
            Define(new JavaClass(name, null, interfaces.Select(FindClass).ToArray(), true, null));

        JavaClass Define(JavaClass javaClass)
        {
            lock (sync)
                classes[javaClass.Name] = javaClass;
            return javaClass;
        }

        /// <summary>A class of the app; a class no library defines fails as on a phone without it.</summary>
        public JavaClass FindClass(string name)
        {
            lock (sync)
                if (classes.TryGetValue(name, out var known))
                    return known;
            // A managed type that Java may call is given its Java class when the app is built.
            var wrapper = BoundTypes().TryGetValue("acw:" + name, out var type) ? type : null;
            if (wrapper == null)
                throw new Java.Lang.NoClassDefFoundError("Failed resolution of: L" + name + ";");
            return ClassOf(wrapper);
        }

        /// <summary>The Java class of a managed type: its bound class, or the callable wrapper made for it.</summary>
        public JavaClass ClassOf(Type type)
        {
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            if (register != null && register.DoNotGenerateAcw)
                return FindClass(register.Name);
            string name = register?.Name ?? "crc64/" + type.FullName.Replace('.', '_').Replace('+', '_');
            lock (sync)
                if (classes.TryGetValue(name, out var known))
                    return known;
            var super = type.BaseType != null && typeof(Java.Lang.Object).IsAssignableFrom(type.BaseType) ? ClassOf(type.BaseType) : FindClass("java/lang/Object");
            var interfaces = type.GetInterfaces().Select(i => i.GetCustomAttribute<RegisterAttribute>(false)?.Name).Where(n => n != null).Distinct().Select(FindClass).ToArray();
            return Define(new JavaClass(name, super, interfaces, false, type));
        }

        /// <summary>Java names of the bound managed types ("acw:" + name for the app's own callable wrappers).</summary>
        Dictionary<string, Type> BoundTypes()
        {
            lock (sync)
            {
                if (boundTypes != null)
                    return boundTypes;
                boundTypes = new Dictionary<string, Type>();
                foreach (var type in DeviceHost.InstalledAssemblies.SelectMany(a => a.GetTypes()))
                {
                    var register = type.GetCustomAttribute<RegisterAttribute>(false);
                    if (register == null || register.Name.Contains("."))
                        continue;
                    string key = register.DoNotGenerateAcw || type.IsInterface ? register.Name : "acw:" + register.Name;
                    // An interface's invoker, or an abstract class's invoker, stands in for it.
                    var mapped = type.IsInterface && !string.IsNullOrEmpty(register.Connector) ? type.Assembly.GetType(register.Connector) ?? type : type;
                    if (!boundTypes.TryGetValue(key, out var known) || (known.IsAbstract && !mapped.IsAbstract))
                        boundTypes[key] = mapped;
                }
                return boundTypes;
            }
        }

        /// <summary>The managed type to wrap an object of this Java class as T.</summary>
        Type WrapperType(JavaClass javaClass, Type wanted)
        {
            for (var c = javaClass; c != null; c = c.Super)
            {
                var type = TypeManager.Lookup(c.Name);
                if (type == null)
                    BoundTypes().TryGetValue(c.Name, out type);
                if (type != null && wanted.IsAssignableFrom(type) && !type.IsAbstract)
                    return type;
                foreach (var i in c.Interfaces)
                    if (BoundTypes().TryGetValue(i.Name, out var invoker) && wanted.IsAssignableFrom(invoker))
                        return invoker;
            }
            if (wanted.IsInterface && wanted.GetCustomAttribute<RegisterAttribute>(false)?.Connector is string invokerName)
                return wanted.Assembly.GetType(invokerName);
            return wanted.IsAbstract ? null : wanted;
        }

        // ---- references ----

        public IntPtr NewReference(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (sync)
            {
                var handle = new IntPtr(++nextReference);
                references[handle.ToInt64()] = value;
                return handle;
            }
        }

        public object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (sync)
                return references.TryGetValue(handle.ToInt64(), out var value) ? value : throw new ArgumentException($"JNI ERROR: invalid reference 0x{handle.ToInt64():x}");
        }

        public void DeleteReference(IntPtr handle)
        {
            lock (sync)
                references.Remove(handle.ToInt64());
        }

        public IntPtr MethodId(string name, string signature)
        {
            lock (sync)
            {
                methodIds.Add((name, signature));
                return new IntPtr(methodIds.Count);
            }
        }

        public (string Name, string Signature) Method(IntPtr id)
        {
            lock (sync)
                return methodIds[id.ToInt32() - 1];
        }

        // ---- objects ----

        public JavaClass ClassOfValue(object value) =>
            value is JavaObject o ? o.Class : value is string ? FindClass("java/lang/String") : value is JavaClass ? FindClass("java/lang/Class")
            : value is IList ? FindClass("java/util/ArrayList") : FindClass("java/lang/Object");

        /// <summary>Allocates an object of the class, without running a constructor.</summary>
        public JavaObject Allocate(JavaClass javaClass) => new JavaObject(javaClass);

        /// <summary>Creates an object: allocates it and runs the constructor of that signature.</summary>
        public JavaObject New(string className, string signature, params object[] args)
        {
            var created = Allocate(FindClass(className));
            RunConstructor(created.Class, created, signature, args);
            return created;
        }

        public void RunConstructor(JavaClass javaClass, JavaObject self, string signature, object[] args)
        {
            if (javaClass.Constructors.TryGetValue(signature, out var constructor))
                constructor(self, args);
            else if (javaClass.Constructors.Count > 0 && javaClass.ManagedType == null)
                throw new Java.Lang.NoSuchMethodError($"no constructor {signature} in {javaClass.Name}");
        }

        /// <summary>A virtual call on any Java object, the way Java code makes it.</summary>
        public object Invoke(object target, string name, string signature, params object[] args) =>
            Invoke(target, ClassOfValue(target), true, name, signature, args);

        /// <summary>
        /// Calls the method on the target, looked up from the class given (the object's own class
        /// for a virtual call). A managed object's overrides and interface methods are reached
        /// through their [Register] connectors.
        /// </summary>
        public object Invoke(object target, JavaClass start, bool isVirtual, string name, string signature, object[] args)
        {
            if (target == null)
                throw new Java.Lang.NullPointerException($"Attempt to invoke {name}{signature} on a null object reference");
            string key = name + "." + signature;
            var self = target as JavaObject;
            for (var c = isVirtual ? ClassOfValue(target) : start; c != null; c = c.Super)
            {
                if (c.Methods.TryGetValue(key, out var method))
                    return method(self, args);
                if (c.ManagedType != null && self?.Peer != null && ManagedMethod(c.ManagedType, name, signature) is Delegate handler)
                    return CallManaged(handler, self, signature, args);
            }
            throw new Java.Lang.NoSuchMethodError($"no method {key} in {ClassOfValue(target).Name}");
        }

        public object InvokeStatic(JavaClass javaClass, string name, string signature, object[] args)
        {
            for (var c = javaClass; c != null; c = c.Super)
                if (c.StaticMethods.TryGetValue(name + "." + signature, out var method))
                    return method(null, args);
            throw new Java.Lang.NoSuchMethodError($"no static method {name}.{signature} in {javaClass.Name}");
        }

        /// <summary>
        /// The JNI handler for a Java method that the managed type implements itself: an interface
        /// method, or an override of a bound class's method, found by its [Register] attribute.
        /// </summary>
        static Delegate ManagedMethod(Type type, string name, string signature)
        {
            var candidates = type.GetInterfaces().SelectMany(i => i.GetMethods())
                .Concat(BoundBases(type).SelectMany(b => b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)))
                .Concat(BoundBases(type).SelectMany(b => b.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)).SelectMany(p => p.GetAccessors(true)));
            foreach (var method in candidates)
            {
                var register = method.GetCustomAttribute<RegisterAttribute>(false);
                if (register == null || register.Name != name || register.Signature != signature || string.IsNullOrEmpty(register.Connector))
                    continue;
                if (!method.DeclaringType.IsInterface && !OverriddenBelowBinding(type, method))
                    continue;
                string[] parts = register.Connector.Split(new[] { ':' }, 2);
                var owner = parts.Length > 1 ? Type.GetType(parts[1].Trim(), true) : method.DeclaringType;
                var getHandler = owner.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                return (Delegate)getHandler.Invoke(null, null);
            }
            return null;
        }

        static IEnumerable<Type> BoundBases(Type type)
        {
            for (var b = type.BaseType; b != null && b != typeof(Java.Lang.Object); b = b.BaseType)
                if (b.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true)
                    yield return b;
        }

        static bool OverriddenBelowBinding(Type type, MethodInfo bound)
        {
            var implementation = type.GetMethod(bound.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, bound.GetParameters().Select(p => p.ParameterType).ToArray(), null);
            return implementation != null && implementation.DeclaringType.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw != true
                && implementation.GetBaseDefinition() == bound.GetBaseDefinition();
        }

        object CallManaged(Delegate handler, JavaObject self, string signature, object[] args)
        {
            var types = Signature.Parameters(signature);
            var locals = new List<IntPtr>();
            IntPtr Local(object value)
            {
                var handle = NewReference(value);
                locals.Add(handle);
                return handle;
            }
            var jniArgs = new object[args.Length + 2];
            jniArgs[0] = IntPtr.Zero;
            jniArgs[1] = Local(self);
            for (int i = 0; i < args.Length; i++)
                jniArgs[i + 2] = Signature.IsReference(types[i]) ? Local(args[i]) : Signature.Primitive(types[i], args[i]);
            try
            {
                var result = handler.DynamicInvoke(jniArgs);
                return Signature.IsReference(Signature.Return(signature)) && result is IntPtr ret ? Take(ret) : result;
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            finally
            {
                locals.ForEach(DeleteReference);
            }
        }

        /// <summary>The value of a local reference that the callee handed over, which is then deleted.</summary>
        public object Take(IntPtr handle)
        {
            var value = Deref(handle);
            DeleteReference(handle);
            return value;
        }

        // ---- managed and Java values ----

        /// <summary>The Java value for a managed one: a peer's Java object, a string, a collection, a primitive.</summary>
        public object ToJava(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case Java.Lang.Object peer:
                    return Deref(peer.Handle);
                case string _:
                    return value;
                case IEnumerable items:
                    return items.Cast<object>().Select(ToJava).ToList();
                default:
                    return value;
            }
        }

        /// <summary>The managed value for a Java one, as type T: the same peer where the object has one.</summary>
        public object ToManaged(object value, Type type)
        {
            if (value == null)
                return null;
            if (value is JavaObject javaObject)
                return Peer(javaObject, type);
            // A Java collection handed over as a plain object.
            if (value is IList && type.IsAssignableFrom(typeof(JavaList)))
                return new JavaList(NewReference(value), JniHandleOwnership.TransferLocalRef);
            if (value is IList list && type != typeof(object) && !type.IsAssignableFrom(value.GetType()))
            {
                var element = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                var result = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (var item in list)
                    result.Add(ToManaged(item, element));
                return result;
            }
            return value;
        }

        public object Peer(JavaObject javaObject, Type type)
        {
            if (javaObject.Peer != null && type.IsInstanceOfType(javaObject.Peer))
                return javaObject.Peer;
            var wrapper = WrapperType(javaObject.Class, type)
                ?? throw new InvalidCastException($"No managed type for {javaObject.Class.Name} as {type}");
            var handle = NewReference(javaObject);
            var peer = Activator.CreateInstance(wrapper, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.TransferLocalRef }, null);
            return peer;
        }

        /// <summary>A java.lang.Integer.</summary>
        public JavaObject Box(int value)
        {
            var boxed = Allocate(FindClass("java/lang/Integer"));
            boxed["value"] = value;
            return boxed;
        }

        /// <summary>Binds the managed peer to its Java object, if it has none yet.</summary>
        internal void Bind(IntPtr handle, Java.Lang.Object peer)
        {
            if (Deref(handle) is JavaObject javaObject && javaObject.Peer == null)
                javaObject.Peer = peer;
        }
    }

    /// <summary>JNI signatures: "(Ljava/lang/String;I)V" has the parameters "Ljava/lang/String;" and "I", and returns "V".</summary>
    public static class Signature
    {
        public static string[] Parameters(string signature)
        {
            var types = new List<string>();
            for (int i = 1; signature[i] != ')';)
            {
                int start = i;
                while (signature[i] == '[')
                    i++;
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                types.Add(signature.Substring(start, i - start));
            }
            return types.ToArray();
        }

        public static string Return(string signature) => signature.Substring(signature.IndexOf(')') + 1);

        public static bool IsReference(string type) => type[0] == 'L' || type[0] == '[';

        /// <summary>A primitive argument as its JNI type: Z bool, B sbyte, C char, S short, I int, J long, F float, D double.</summary>
        public static object Primitive(string type, object value)
        {
            switch (type[0])
            {
                case 'Z': return Convert.ToBoolean(value);
                case 'B': return Convert.ToSByte(value);
                case 'C': return Convert.ToChar(value);
                case 'S': return Convert.ToInt16(value);
                case 'I': return Convert.ToInt32(value);
                case 'J': return Convert.ToInt64(value);
                case 'F': return Convert.ToSingle(value);
                case 'D': return Convert.ToDouble(value);
                default: return value;
            }
        }
    }
}
