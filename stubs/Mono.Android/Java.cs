// Stand-in for the Android runtime: the Java base types the bound classes derive from. A managed
// object made in managed code gets its Java object at once (a bound class's, or the callable
// wrapper made for its managed type); one that wraps an existing Java object takes its handle.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public unsafe Object()
        {
            if (Handle != IntPtr.Zero)
                return;
            var created = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer) => SetHandle(handle, transfer);

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>Takes a reference to the Java object (a global one of its own) and becomes its peer.</summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
            {
                Handle = IntPtr.Zero;
                return;
            }
            var vm = JavaVM.Current;
            Handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : vm.NewReference(vm.Deref(value));
            if (transfer == JniHandleOwnership.TransferLocalRef)
                vm.DeleteReference(value);
            vm.Bind(Handle, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero)
                return null;
            var vm = JavaVM.Current;
            var value = vm.Deref(handle);
            var result = value is JavaObject javaObject ? vm.Peer(javaObject, typeof(T)) : vm.ToManaged(value, typeof(T));
            if (transfer != JniHandleOwnership.DoNotTransfer)
                vm.DeleteReference(handle);
            return (T)result;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
                JavaVM.Current.DeleteReference(Handle);
            Handle = IntPtr.Zero;
        }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Calls Java's name() rather than toString(), so an enum constant that overrides toString
        /// still shows its declared name here, unlike Android's binding, which returns toString().
        /// </summary>
        public override string ToString() => (string)JavaVM.Current.Invoke(JavaVM.Current.Deref(Handle), "name", "()Ljava/lang/String;");
    }

    /// <summary>
    /// Derives from Java.Lang.Object only, so it cannot be thrown or caught in managed code, unlike
    /// Android's Java.Lang.Throwable, which also derives from System.Exception.
    /// </summary>
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        public Throwable(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public unsafe Throwable(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(native_message);
            SetHandle(_members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), args).Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, args);
            JNIEnv.DeleteLocalRef(native_message);
        }

        public override JniPeerMembers JniPeerMembers => _members;

        public string Message => (string)JavaVM.Current.Invoke(JavaVM.Current.Deref(Handle), "getMessage", "()Ljava/lang/String;");
    }

    /// <summary>The Java errors the VM raises, as managed exceptions.</summary>
    public class NoClassDefFoundError : Exception
    {
        /// <summary>
        /// These errors derive straight from System.Exception, with no Java object behind them,
        /// where Android's bindings derive them from Java.Lang.Throwable, so a catch of Throwable
        /// does not see them here.
        /// </summary>
        public NoClassDefFoundError(string message) : base(message)
        {
        }
    }

    public class NoSuchMethodError : Exception
    {
        public NoSuchMethodError(string message) : base(message)
        {
        }
    }

    public class NoSuchFieldError : Exception
    {
        public NoSuchFieldError(string message) : base(message)
        {
        }
    }

    public class NullPointerException : Exception
    {
        public NullPointerException(string message) : base(message)
        {
        }
    }
}

namespace Java.Lang
{
    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        internal Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public int IntValue() => (int)JavaVM.Current.Invoke(JavaVM.Current.Deref(Handle), "intValue", "()I");

        public override string ToString() => IntValue().ToString();
    }
}

namespace Android.Runtime
{
    /// <summary>A Java collection seen as a plain Java object; its items come as managed peers.</summary>
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class JavaList : Java.Lang.Object, System.Collections.IEnumerable
    {
        /// <summary>
        /// Offers only Count, a read-only indexer and enumeration, where Android's JavaList is a
        /// full IList that can also add, remove and set items.
        /// </summary>
        public JavaList(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        System.Collections.IList Items => (System.Collections.IList)JavaVM.Current.Deref(Handle);

        public int Count => Items.Count;

        public object this[int index] => JavaVM.Current.ToManaged(Items[index], typeof(Java.Lang.Object));

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int n = 0; n < Count; n++)
                yield return this[n];
        }
    }
}

namespace Java.Util
{
    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public class Date : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/util/Date", typeof(Date));

        public unsafe Date(long milliseconds) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(milliseconds);
            SetHandle(_members.InstanceMethods.StartCreateInstance("(J)V", GetType(), args).Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(J)V", this, args);
        }

        public override JniPeerMembers JniPeerMembers => _members;
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) => Path = path;

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
    }
}
