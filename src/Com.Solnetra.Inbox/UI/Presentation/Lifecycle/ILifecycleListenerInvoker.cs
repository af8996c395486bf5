/*
 * Wraps a Java LifecycleListener so managed code can deliver the seven lifecycle callbacks to it,
 * and Java can deliver them to a managed listener. The constructor rejects objects that are not a
 * LifecycleListener and keeps a global reference to the object's own class, which Dispose
 * releases. Each outgoing method resolves its JNI method ID against that class on first use and
 * caches it per instance. Each static n_ method converts JNI handles into managed values and
 * forwards the call to the interface method of the resolved receiver.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Solnetra.Inbox.UI.Presentation.Lifecycle {
	[Register ("com/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener", DoNotGenerateAcw=true)]
	internal class ILifecycleListenerInvoker : global::Java.Lang.Object, ILifecycleListener, IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {
		/// <summary>
		/// Global reference to the wrapped object's concrete class; every cached method ID below is
		/// looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the LifecycleListener interface class, used only by Validate for the
		/// instance-of test.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		///     Creates a new <see cref="T:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker" />
		///     instance representing a reference to the the Java object identified by the
		///     <paramref name="handle" /> using the <paramref name="transfer" /> strategy.
		///     In general this constructor should not be invoked by user code, instead
		///     consider using <see cref="M:Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerInvoker.GetObject(System.IntPtr,Android.Runtime.JniHandleOwnership)" />
		///     to avoid potential handle aliasing issues with some JREs.
		/// </summary>
		/// <param name="handle">
		///     The JNI handle to the Java <c>com.solnetra.inbox.ui.presentation.lifecycle.LifecycleListener</c>
		///     object instance.
		/// </param>
		/// <param name="transfer">
		///     One of the <see cref="T:Android.Runtime.JniHandleOwnership" /> constants. This
		///     <see cref="T:Android.Runtime.JniHandleOwnership" /> will determine how the constructor will manage
		///     the resulting JNI handle's lifetime.
		/// </param>
		public ILifecycleListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global before it is deleted, so class_ref stays
			// valid across later JNI frames.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Throws InvalidCastException with the object's real class name when the handle does not
		/// implement LifecycleListener, before the base constructor stores it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.inbox.ui.presentation.lifecycle.LifecycleListener"));
			return handle;
		}

		/// <summary>
		/// class_ref is reset to zero after release, so a repeated Dispose does not delete the
		/// global reference again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Each callback has a pair of fields: a static delegate shared by every instance, and a
		/// per-instance method ID that stays zero until that method is first called from managed
		/// code.
		/// </summary>
		static Delegate cb_onCreate_Landroid_os_Bundle_;
		IntPtr id_onCreate_Landroid_os_Bundle_;
		static Delegate cb_onDestroy_Z;
		IntPtr id_onDestroy_Z;
		static Delegate cb_onSaveInstanceState_Landroid_os_Bundle_;
		IntPtr id_onSaveInstanceState_Landroid_os_Bundle_;
		static Delegate cb_onStart;
		IntPtr id_onStart;
		static Delegate cb_onStop;
		IntPtr id_onStop;
		static Delegate cb_onViewCreated;
		IntPtr id_onViewCreated;
		static Delegate cb_onViewDestroy;
		IntPtr id_onViewDestroy;
		/// <summary>
		/// Builds the onCreate entry-point delegate once and returns the same cached instance on
		/// every later request.
		/// </summary>
		static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		/// <summary>
		/// The Bundle lookup has no null-forgiving mark, so a null bundle from Java reaches
		/// OnCreate as a null p0. Only the receiver is marked non-null.
		/// </summary>
		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (p0);
		}

		/// <summary>
		/// A null bundle is passed to Java as a zero handle, that is, as null.
		/// </summary>
		public unsafe void OnCreate (global::Android.OS.Bundle? p0)
		{
			if (id_onCreate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onCreate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onCreate", "(Landroid/os/Bundle;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCreate_Landroid_os_Bundle_, __args);
		}

		static Delegate GetOnDestroy_ZHandler ()
		{
			if (cb_onDestroy_Z == null)
				cb_onDestroy_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnDestroy_Z);
			return cb_onDestroy_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain JNI value, so only the receiver needs an object lookup.
		/// </summary>
		static void n_OnDestroy_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnDestroy (p0);
		}

		/// <summary>
		/// The signature (Z)V means one boolean argument and a void return; the bool goes straight
		/// into the JValue slot.
		/// </summary>
		public unsafe void OnDestroy (bool p0)
		{
			if (id_onDestroy_Z == IntPtr.Zero)
				id_onDestroy_Z = JNIEnv.GetMethodID (class_ref, "onDestroy", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDestroy_Z, __args);
		}

		static Delegate GetOnSaveInstanceState_Landroid_os_Bundle_Handler ()
		{
			if (cb_onSaveInstanceState_Landroid_os_Bundle_ == null)
				cb_onSaveInstanceState_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSaveInstanceState_Landroid_os_Bundle_);
			return cb_onSaveInstanceState_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Resolves the receiver and an optional Bundle the same way n_OnCreate does, then forwards
		/// the call to OnSaveInstanceState.
		/// </summary>
		static void n_OnSaveInstanceState_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSaveInstanceState (p0);
		}

		/// <summary>
		/// Sends the bundle handle, or zero for null, to Java onSaveInstanceState using a method ID
		/// cached on first use.
		/// </summary>
		public unsafe void OnSaveInstanceState (global::Android.OS.Bundle? p0)
		{
			if (id_onSaveInstanceState_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onSaveInstanceState_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onSaveInstanceState", "(Landroid/os/Bundle;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSaveInstanceState_Landroid_os_Bundle_, __args);
		}

		/// <summary>
		/// Parameterless callbacks use Action&lt;IntPtr, IntPtr&gt;, which carries only the JNI
		/// environment and the receiver.
		/// </summary>
		static Delegate GetOnStartHandler ()
		{
			if (cb_onStart == null)
				cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
			return cb_onStart;
		}

		static void n_OnStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnStart ();
		}

		/// <summary>
		/// The ()V signature takes no arguments, so no argument array is built; CallVoidMethod
		/// receives just the receiver and the method ID.
		/// </summary>
		public void OnStart ()
		{
			if (id_onStart == IntPtr.Zero)
				id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStart);
		}

		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStop);
			return cb_onStop;
		}

		static void n_OnStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnStop ();
		}

		/// <summary>
		/// Same no-argument pattern as OnStart, bound to Java onStop.
		/// </summary>
		public void OnStop ()
		{
			if (id_onStop == IntPtr.Zero)
				id_onStop = JNIEnv.GetMethodID (class_ref, "onStop", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStop);
		}

		static Delegate GetOnViewCreatedHandler ()
		{
			if (cb_onViewCreated == null)
				cb_onViewCreated = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnViewCreated);
			return cb_onViewCreated;
		}

		static void n_OnViewCreated (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnViewCreated ();
		}

		/// <summary>
		/// Same no-argument pattern as OnStart, bound to Java onViewCreated.
		/// </summary>
		public void OnViewCreated ()
		{
			if (id_onViewCreated == IntPtr.Zero)
				id_onViewCreated = JNIEnv.GetMethodID (class_ref, "onViewCreated", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onViewCreated);
		}

		static Delegate GetOnViewDestroyHandler ()
		{
			if (cb_onViewDestroy == null)
				cb_onViewDestroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnViewDestroy);
			return cb_onViewDestroy;
		}

		static void n_OnViewDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnViewDestroy ();
		}

		/// <summary>
		/// Same no-argument pattern as OnStart, bound to Java onViewDestroy.
		/// </summary>
		public void OnViewDestroy ()
		{
			if (id_onViewDestroy == IntPtr.Zero)
				id_onViewDestroy = JNIEnv.GetMethodID (class_ref, "onViewDestroy", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onViewDestroy);
		}

		/// <summary>
		/// Binds the Java interface name to this type. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this field.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener", typeof (ILifecycleListenerInvoker));

		/// <summary>
		/// Preferred over the constructor: it goes through the runtime's object lookup with the
		/// caller's chosen ownership transfer.
		/// </summary>
		public static new global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (handle, transfer);
		}
	}
}
