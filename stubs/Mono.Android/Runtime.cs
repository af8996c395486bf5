// Stand-in for the Android runtime: the JNI and Java.Interop surface that generated bindings call.
// Each call goes to the Java VM stand-in (JavaVM.cs), which finds the Java side by the member's
// name and signature.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] bool z;
        [FieldOffset(0)] int i;
        [FieldOffset(0)] long j;
        [FieldOffset(0)] float f;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        /// <summary>
        /// Only bool, int and handle values can be built here. Android's JValue also has
        /// constructors for the other primitive types and for Java objects.
        /// </summary>
        public JValue(bool value) : this() => z = value;
        public JValue(int value) : this() => i = value;
        public JValue(IntPtr value) : this() => l = value;

        internal object Read(string type) => JniArgumentValue.Read(type, z, i, j, f, d, l);
    }

    public static unsafe class JNIEnv
    {
        static JavaVM Vm => JavaVM.Current;

        public static IntPtr NewString(string text) => Vm.NewReference(text);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = (string)Vm.Deref(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef(handle);
            return text;
        }

        public static IntPtr NewGlobalRef(IntPtr handle) => Vm.NewReference(Vm.Deref(handle));

        public static void DeleteLocalRef(IntPtr handle) => Vm.DeleteReference(handle);

        /// <summary>
        /// In this stub, global and local references are one kind, and both deletes make the same
        /// call. In JNI a global reference outlives the native frame that made it, and a local one
        /// does not.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr handle) => Vm.DeleteReference(handle);

        public static IntPtr GetObjectClass(IntPtr handle) => Vm.NewReference(Vm.ClassOfValue(Vm.Deref(handle)));

        public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => Vm.ClassOfValue(Vm.Deref(handle)).IsAssignableTo((JavaClass)Vm.Deref(klass));

        public static string GetClassNameFromInstance(IntPtr handle) => Vm.ClassOfValue(Vm.Deref(handle)).Name.Replace('/', '.');

        /// <summary>
        /// In this stub the class argument is ignored, and the ID stands only for the name and
        /// signature. JNI's GetMethodID looks the method up in that class and fails with
        /// NoSuchMethodError when the class has no such method.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => Vm.MethodId(name, signature);

        public static void CallVoidMethod(IntPtr handle, IntPtr method) => CallVoidMethod(handle, method, null);

        public static void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args)
        {
            var (name, signature) = Vm.Method(method);
            var types = Signature.Parameters(signature);
            Vm.Invoke(Vm.Deref(handle), name, signature, types.Select((t, n) => args[n].Read(t)).ToArray());
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            if (handle == IntPtr.Zero)
                return null;
            var items = (IList)Vm.Deref(handle);
            var array = Array.CreateInstance(elementType, items.Count);
            for (int n = 0; n < items.Count; n++)
                array.SetValue(Vm.ToManaged(items[n], elementType), n);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef(handle);
            return array;
        }

        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] args) =>
            Vm.NewReference(Vm.Allocate(Vm.FindClass(jniClassName)));

        public static void FinishCreateInstance(IntPtr handle, string signature, params JValue[] args)
        {
            var created = (JavaObject)Vm.Deref(handle);
            Vm.RunConstructor(created.Class, created, signature, Signature.Parameters(signature).Select((t, n) => args[n].Read(t)).ToArray());
        }
    }

    public class JavaCollection<T>
    {
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : JavaVM.Current.NewReference(JavaVM.Current.ToJava(items));

        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JavaList<T>.FromJniHandle(handle, transfer);
    }

    public class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var items = (IList<T>)JavaVM.Current.ToManaged(JavaVM.Current.Deref(handle), typeof(List<T>));
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JNIEnv.DeleteLocalRef(handle);
            return items;
        }
    }

    /// <summary>The bindings' maps from Java class names to managed types, by package.</summary>
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            lock (packages)
                for (int n = 0; n < packageNames.Length; n++)
                    packages[packageNames[n]] = lookups[n];
        }

        public static string LookupTypeMapping(string[] mappings, string javaType) =>
            mappings.FirstOrDefault(m => m.StartsWith(javaType + ":"))?.Substring(javaType.Length + 1);

        internal static Type Lookup(string javaType)
        {
            int slash = javaType.LastIndexOf('/');
            Converter<string, Type> lookup;
            lock (packages)
                if (slash < 0 || !packages.TryGetValue(javaType.Substring(0, slash), out lookup))
                    return null;
            return lookup(javaType);
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// In this stub the delegate comes back unchanged. In Xamarin.Android it is wrapped so that
        /// a managed exception thrown inside it is caught and passed to the Java side instead of
        /// escaping across the native boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}

namespace Java.Interop
{
    using Android.Runtime;

    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }

        JniPeerMembers JniPeerMembers { get; }
    }

    public struct JniObjectReference
    {
        /// <summary>
        /// In this stub the reference holds only a handle. The Java.Interop struct also records
        /// whether the reference is local, global or weak global.
        /// </summary>
        public JniObjectReference(IntPtr handle) => Handle = handle;

        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] bool z;
        [FieldOffset(0)] int i;
        [FieldOffset(0)] long j;
        [FieldOffset(0)] float f;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        /// <summary>
        /// Only bool, int, long and handle values can be built here. Java.Interop's
        /// JniArgumentValue also has constructors for the other primitive types.
        /// </summary>
        public JniArgumentValue(bool value) : this() => z = value;
        public JniArgumentValue(int value) : this() => i = value;
        public JniArgumentValue(long value) : this() => j = value;
        public JniArgumentValue(IntPtr value) : this() => l = value;

        internal object Read(string type) => Read(type, z, i, j, f, d, l);

        /// <summary>The Java value of an argument of this JNI type.</summary>
        internal static object Read(string type, bool z, int i, long j, float f, double d, IntPtr l)
        {
            switch (type[0])
            {
                case 'Z': return z;
                case 'B': case 'C': case 'S': case 'I': return i;
                case 'J': return j;
                case 'F': return f;
                case 'D': return d;
                default: return JavaVM.Current.Deref(l);
            }
        }

        internal static unsafe object[] ReadAll(string signature, JniArgumentValue* args) =>
            Signature.Parameters(signature).Select((t, n) => args[n].Read(t)).ToArray();
    }

    public sealed class JniType
    {
        internal JniType(JavaClass javaClass)
        {
            Class = javaClass;
            PeerReference = new JniObjectReference(JavaVM.Current.NewReference(javaClass));
        }

        internal JavaClass Class { get; }

        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        readonly Lazy<JniType> type;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            // The class is looked up on first use: a class with no Java side fails then.
            type = new Lazy<JniType>(() => new JniType(JavaVM.Current.FindClass(jniPeerTypeName)));
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType => type.Value;

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniStaticFields StaticFields { get; }

        internal static (string Name, string Signature) Split(string encodedMember)
        {
            int dot = encodedMember.IndexOf('.');
            return (encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1));
        }
    }

    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members) => this.members = members;

        static JavaVM Vm => JavaVM.Current;

        /// <summary>Allocates the Java object for the managed type being built: its bound class, or the wrapper made for a managed subclass.</summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
            new JniObjectReference(Vm.NewReference(Vm.Allocate(Vm.ClassOf(declaringType))));

        /// <summary>Runs the Java constructor of this class on the new object.</summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            var created = (JavaObject)Vm.Deref(self.PeerReference.Handle);
            var args = parameters == null ? new object[0] : JniArgumentValue.ReadAll(constructorSignature, parameters);
            Vm.RunConstructor(members.JniPeerType.Class, created, constructorSignature, args);
        }

        object Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters, bool isVirtual)
        {
            var (name, signature) = JniPeerMembers.Split(encodedMember);
            var args = parameters == null ? new object[0] : JniArgumentValue.ReadAll(signature, parameters);
            var target = Vm.Deref(self.PeerReference.Handle);
            // A managed subclass (its Java object is the wrapper made for it) that calls its base
            // reaches the Java implementation, not its own override again.
            isVirtual &= !(target is JavaObject created && created.Class.ManagedType != null);
            return Vm.Invoke(target, members.JniPeerType.Class, isVirtual, name, signature, args);
        }

        static JniObjectReference Object(object value) => new JniObjectReference(Vm.NewReference(value));

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters, true);
        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Object(Call(encodedMember, self, parameters, true));
        public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters, false);
        public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Object(Call(encodedMember, self, parameters, false));
        public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters, false);
        public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters, true);
        public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Object(Call(encodedMember, self, parameters, true));
        public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters, true);
        public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters, true);
    }

    public sealed unsafe class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members) => this.members = members;

        object Call(string encodedMember, JniArgumentValue* parameters)
        {
            var (name, signature) = JniPeerMembers.Split(encodedMember);
            var args = parameters == null ? new object[0] : JniArgumentValue.ReadAll(signature, parameters);
            return JavaVM.Current.InvokeStatic(members.JniPeerType.Class, name, signature, args);
        }

        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Call(encodedMember, parameters);
        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => new JniObjectReference(JavaVM.Current.NewReference(Call(encodedMember, parameters)));
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers members;

        internal JniStaticFields(JniPeerMembers members) => this.members = members;

        public JniObjectReference GetObjectValue(string encodedMember)
        {
            // In this stub only the name before the dot is used, and the field's type signature is
            // ignored. The JNI lookup matches both the name and the signature.
            string name = JniPeerMembers.Split(encodedMember).Name;
            var javaClass = members.JniPeerType.Class;
            if (!javaClass.StaticFields.TryGetValue(name, out var value))
                throw new Java.Lang.NoSuchFieldError($"no static field {name} in {javaClass.Name}");
            return new JniObjectReference(JavaVM.Current.NewReference(value));
        }
    }

    /// <summary>The events of a bound listener interface share one listener object, made on the first handler.</summary>
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (!(implementor?.Target is TImplementor listener))
            {
                listener = creator();
                implementor = new WeakReference(listener, true);
                setListener(listener);
            }
            add(listener);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (!(implementor?.Target is TImplementor listener))
                return;
            remove(listener);
            if (empty(listener))
            {
                unsetListener(listener);
                implementor = null;
            }
        }
    }
}
