/*
 * Wraps a Java helper for Glide image loading. A static property fetches a request-options object
 * from Java, and ApplyInto passes a Glide RequestBuilder and an ImageView to a Java static method.
 * Both go through the shared _members table. The public constructor creates a Java instance of the
 * helper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.inbox.ui.utils']/class[@name='GlideUtils']"
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/utils/GlideUtils", DoNotGenerateAcw=true)]
	public class GlideUtils : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected GlideUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/ui/utils/GlideUtils", typeof (GlideUtils));

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox.ui.utils']/class[@name='GlideUtils']/constructor[@name='GlideUtils' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe GlideUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when the handle is already set, which is the case when the peer
                // wraps an existing Java object.
                if (Handle != IntPtr.Zero)
                    return;

                const string __id = "()V";

                // Creates the Java object for this object's runtime type, binds its local
                // reference, and then finishes construction, in that order.
                var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            }


		// Metadata.xml XPath field reference: path="/api/package[@name='com.solnetra.inbox.ui.utils']/class[@name='GlideUtils']/field[@name='CircleCropRequestOptions']"
		public static unsafe global::Java.Lang.Object CircleCropRequestOptions {
			[Register ("getCircleCropRequestOptions", "()Ljava/lang/Object;", "GetGetCircleCropRequestOptionsHandler")]
			get {
				// Each read makes a fresh JNI call to the Java getter. Nothing is cached on the
				// managed side, so callers who need the value repeatedly should keep the result.
				const string __id = "getCircleCropRequestOptions.()Ljava/lang/Object;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The result is typed only as Java.Lang.Object. GetObject takes ownership of the
				// returned local reference and reuses an existing peer if one is registered for
				// that Java object.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.utils']/class[@name='GlideUtils']/method[@name='applyInto' and count(parameter)=2 and parameter[1][@type='com.bumptech.glide.RequestBuilder'] and parameter[2][@type='android.widget.ImageView']]"
		[Register ("applyInto", "(Lcom/bumptech/glide/RequestBuilder;Landroid/widget/ImageView;)V", "")]
		public static unsafe void ApplyInto (global::BumpTech.GlideLib.RequestBuilder requestBuilder, global::Android.Widget.ImageView imageView)
		{
			const string __id = "applyInto.(Lcom/bumptech/glide/RequestBuilder;Landroid/widget/ImageView;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Both arguments go across as their existing handles, with null sent as a zero handle.
			// The call returns nothing, so its whole effect takes place on the Java side using
			// these two objects.
			__args [0] = new JniArgumentValue ((requestBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestBuilder).Handle);
			__args [1] = new JniArgumentValue ((imageView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageView).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
			// KeepAlive prevents both wrappers from being finalized, which would release their
			// Java objects, before the Java call returns.
			global::System.GC.KeepAlive (requestBuilder);
			global::System.GC.KeepAlive (imageView);
		}
	}
}
