// Stand-in for the AndroidX, Kotlin and Glide bindings: the types the app's bindings name.
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object
    {
        /// <summary>
        /// Only the handle constructor is declared, so managed code cannot create a Fragment here;
        /// Android's AndroidX binding also has a public parameterless one.
        /// </summary>
        public Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    public static class RecyclerView
    {
        [Register("androidx/recyclerview/widget/RecyclerView$ViewHolder", DoNotGenerateAcw = true)]
        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}

namespace Android.Widget
{
    [Register("android/widget/ImageView", DoNotGenerateAcw = true)]
    public class ImageView : Android.Views.View
    {
        public ImageView(Android.Content.Context context) : base(context)
        {
        }
    }
}

namespace BumpTech.GlideLib
{
    [Register("com/bumptech/glide/RequestBuilder", DoNotGenerateAcw = true)]
    public class RequestBuilder : Java.Lang.Object
    {
        /// <summary>
        /// Declares none of Glide's builder methods; apply and into exist only as the Java methods
        /// the VM defines for this class, reached by JNI name and signature.
        /// </summary>
        protected RequestBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Kotlin.Jvm.Functions
{
    [Register("kotlin/jvm/functions/Function1", "", "Kotlin.Jvm.Functions.IFunction1Invoker")]
    public interface IFunction1 : IJavaObject
    {
        [Register("invoke", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetInvoke_Ljava_lang_Object_Handler:Kotlin.Jvm.Functions.IFunction1Invoker, Mono.Android")]
        Java.Lang.Object Invoke(Java.Lang.Object p0);
    }

    [Register("kotlin/jvm/functions/Function1", DoNotGenerateAcw = true)]
    internal class IFunction1Invoker : Java.Lang.Object, IFunction1
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("kotlin/jvm/functions/Function1", typeof(IFunction1Invoker));

        public IFunction1Invoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override JniPeerMembers JniPeerMembers => _members;

        static Delegate cb_invoke_Ljava_lang_Object_;

        static Delegate GetInvoke_Ljava_lang_Object_Handler()
        {
            if (cb_invoke_Ljava_lang_Object_ == null)
                cb_invoke_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_Invoke_Ljava_lang_Object_);
            return cb_invoke_Ljava_lang_Object_;
        }

        static IntPtr n_Invoke_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<IFunction1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Java.Lang.Object>(native_p0, JniHandleOwnership.DoNotTransfer);
            var result = __this.Invoke(p0);
            return result == null ? IntPtr.Zero : JNIEnv.NewGlobalRef(result.Handle);
        }

        public unsafe Java.Lang.Object Invoke(Java.Lang.Object p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("invoke.(Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
            return GetObject<Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
