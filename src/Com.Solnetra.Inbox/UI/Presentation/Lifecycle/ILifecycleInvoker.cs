/*
 * Wraps a Java object that implements the Lifecycle interface, so managed code can call
 * addLifecycleListener and removeLifecycleListener on it. It also lets Java call those two methods
 * on a managed Lifecycle. The constructor checks the handle's type and keeps a global reference to
 * the object's own runtime class. Each outgoing call looks up its JNI method ID on that class
 * once, caches it on the instance and invokes it through JNIEnv. The static n_ methods run the
 * other way: they turn raw JNI handles back into managed objects and forward the call to the
 * interface.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Solnetra.Inbox.UI.Presentation.Lifecycle {
	[Register ("com/solnetra/inbox/ui/presentation/lifecycle/Lifecycle", DoNotGenerateAcw=true)]
	internal class ILifecycleInvoker : global::Java.Lang.Object, ILifecycle, IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not the interface
		/// class. Method IDs are resolved against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the Lifecycle interface class itself, read from _members; Validate tests
		/// incoming handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the runtime the wrapped object's own class, the one captured in the constructor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		///     Creates a new <see cref="T:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleInvoker" />
		///     instance representing a reference to the the Java object identified by the
		///     <paramref name="handle" /> using the <paramref name="transfer" /> strategy.
		///     In general this constructor should not be invoked by user code, instead
		///     consider using <see cref="M:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleInvoker.GetObject(System.IntPtr,Android.Runtime.JniHandleOwnership)" />
		///     to avoid potential handle aliasing issues with some JREs.
		/// </summary>
		/// <param name="handle">
		///     The JNI handle to the Java <c>com.solnetra.inbox.ui.presentation.lifecycle.Lifecycle</c>
		///     object instance.
		/// </param>
		/// <param name="transfer">
		///     One of the <see cref="T:Android.Runtime.JniHandleOwnership" /> constants. This
		///     <see cref="T:Android.Runtime.JniHandleOwnership" /> will determine how the constructor will manage
		///     the resulting JNI handle's lifetime.
		/// </param>
		public ILifecycleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which stops being valid when the current
			// JNI frame ends. It is promoted to a global reference and the local one is freed
			// right away, so it does not hold a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A Java object that does not implement
		/// Lifecycle is rejected with an InvalidCastException naming its actual class, instead of
		/// being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.inbox.ui.presentation.lifecycle.Lifecycle"));
			return handle;
		}

		/// <summary>
		/// The zero check and reset make a second Dispose skip DeleteGlobalRef rather than release
		/// the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The delegate caches are static and shared by all instances. The method ID fields are per
		/// instance because they are looked up against each instance's class_ref, and each stays
		/// zero until its first outgoing call.
		/// </summary>
		static Delegate cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		IntPtr id_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		static Delegate cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		IntPtr id_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		/// <summary>
		/// Creates the delegate with JNINativeWrapper.CreateDelegate on the first request and
		/// returns the cached one after that.
		/// </summary>
		static Delegate GetAddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler ()
		{
			if (cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == null)
				cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_);
			return cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		}

		/// <summary>
		/// Entry point for Java calling addLifecycleListener on a managed Lifecycle. Both handles
		/// are resolved with DoNotTransfer, so the references stay with the caller, and the call
		/// then goes to the interface method.
		/// </summary>
		static void n_AddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener p0 = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddLifecycleListener (p0);
		}

		/// <summary>
		/// The first call resolves the method ID by name and JNI signature, and later calls reuse
		/// it. A null listener is sent as a zero handle, which Java receives as null.
		/// </summary>
		public unsafe void AddLifecycleListener (global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener p0)
		{
			if (id_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == IntPtr.Zero)
				id_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNIEnv.GetMethodID (class_ref, "addLifecycleListener", "(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V");
			// A single stack-allocated argument slot holds the listener handle only for the
			// duration of CallVoidMethod.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_, __args);
		}

		static Delegate GetRemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler ()
		{
			if (cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == null)
				cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_);
			return cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		}

		static void n_RemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener p0 = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveLifecycleListener (p0);
		}

		/// <summary>
		/// Same steps as AddLifecycleListener, using the removeLifecycleListener name and its own
		/// cached method ID.
		/// </summary>
		public unsafe void RemoveLifecycleListener (global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener p0)
		{
			if (id_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == IntPtr.Zero)
				id_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNIEnv.GetMethodID (class_ref, "removeLifecycleListener", "(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_, __args);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/solnetra/inbox/ui/presentation/lifecycle/Lifecycle", typeof (ILifecycleInvoker));

		/// <summary>
		/// Goes through the runtime's object lookup, as the constructor's docs recommend, instead
		/// of building a wrapper directly. The transfer value decides whether the lookup takes
		/// ownership of the handle.
		/// </summary>
		public static new global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle> (handle, transfer);
		}
	}
}
