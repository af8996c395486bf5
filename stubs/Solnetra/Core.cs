// Stand-in for the Solnetra SDK's core binding: the types the inbox binding names, in the
// generated style of a binding (Register attributes with their Java names, an invoker where Java
// calls back into managed code).
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Function
{
    /// <summary>The SDK's answer to an asynchronous call: a collection of messages, a count, ...</summary>
    [Register("com/solnetra/function/Callback", "", "Solnetra.Function.ICallbackInvoker")]
    public interface ICallback : IJavaObject, IJavaPeerable
    {
        [Register("process", "(Ljava/lang/Object;)V", "GetProcess_Ljava_lang_Object_Handler:Solnetra.Function.ICallbackInvoker, Solnetra")]
        void Process(Java.Lang.Object result);
    }

    [Register("com/solnetra/function/Callback", DoNotGenerateAcw = true)]
    internal class ICallbackInvoker : Java.Lang.Object, ICallback
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/solnetra/function/Callback", typeof(ICallbackInvoker));

        public ICallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override JniPeerMembers JniPeerMembers => _members;

        static Delegate cb_process_Ljava_lang_Object_;

        static Delegate GetProcess_Ljava_lang_Object_Handler()
        {
            if (cb_process_Ljava_lang_Object_ == null)
                cb_process_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Process_Ljava_lang_Object_);
            return cb_process_Ljava_lang_Object_;
        }

        static void n_Process_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_result)
        {
            var __this = Java.Lang.Object.GetObject<ICallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var result = Java.Lang.Object.GetObject<Java.Lang.Object>(native_result, JniHandleOwnership.DoNotTransfer);
            __this.Process(result);
        }

        public unsafe void Process(Java.Lang.Object result)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(result == null ? IntPtr.Zero : result.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("process.(Ljava/lang/Object;)V", this, __args);
        }
    }
}

namespace Solnetra.Internal
{
    /// <summary>A plugin of the SDK, started by the SDK through init.</summary>
    [Register("com/solnetra/internal/Plugin", "", "")]
    public interface IPlugin : IJavaObject, IJavaPeerable
    {
        void Init();

        System.Collections.Generic.ICollection<Platform.Prefs.Migration.MigrationScheme> GetPrefsMigrationSchemes(Platform.Prefs.IPrefsProvider p0);
    }
}

namespace Solnetra.Internal.Event
{
    [Register("com/solnetra/internal/event/Event", "", "")]
    public interface IEvent : IJavaObject, IJavaPeerable
    {
    }

    [Register("com/solnetra/internal/event/Subscription", DoNotGenerateAcw = true)]
    public class Subscription : Java.Lang.Object
    {
        protected Subscription(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Solnetra.Internal.Platform.Prefs
{
    [Register("com/solnetra/internal/platform/prefs/PrefsProvider", "", "")]
    public interface IPrefsProvider : IJavaObject, IJavaPeerable
    {
    }
}

namespace Solnetra.Internal.Platform.Prefs.Migration
{
    [Register("com/solnetra/internal/platform/prefs/migration/MigrationScheme", DoNotGenerateAcw = true)]
    public class MigrationScheme : Java.Lang.Object
    {
        protected MigrationScheme(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
