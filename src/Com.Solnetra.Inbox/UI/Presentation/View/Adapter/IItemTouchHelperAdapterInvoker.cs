/*
 * Lets managed code call a Java object that implements the item touch helper adapter interface,
 * and lets Java call back into managed implementations of it. The constructor checks the handle's
 * class, then keeps a global reference to the object's runtime class. Each outgoing call looks up
 * its method ID on that class the first time and invokes it through JNI. The static handler
 * getters each build, once, the delegate that routes a Java call to the matching managed interface
 * method. Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.View.Adapter {
	/// <java-name>com/solnetra/inbox/ui/presentation/view/adapter/ItemTouchHelperAdapter</java-name>
	[Register ("com/solnetra/inbox/ui/presentation/view/adapter/ItemTouchHelperAdapter", DoNotGenerateAcw=true)]
	internal class IItemTouchHelperAdapterInvoker : Java.Lang.Object, IItemTouchHelperAdapter {
		IntPtr class_ref;

		/// <summary>
		/// Resolves the managed peer for the handle as the interface type, instead of building an
		/// invoker directly.
		/// </summary>
		public static new IItemTouchHelperAdapter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IItemTouchHelperAdapter> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose object does not implement the interface, and names the
			// object's actual Java class in the exception.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.inbox.ui.presentation.view.adapter.ItemTouchHelperAdapter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion makes a second Dispose skip the delete, so the same
			// global reference is never freed twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

	internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/solnetra/inbox/ui/presentation/view/adapter/ItemTouchHelperAdapter", typeof (IItemTouchHelperAdapterInvoker));
	/// <summary>
	/// Interface class taken from the shared member table, used only by Validate for the instance
	/// check.
	/// </summary>
	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Per-instance runtime class, so lookups resolve against the object's concrete class
		/// rather than the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Validate runs before the base constructor, so an incompatible handle throws before any
		/// wrapper state exists.
		/// </summary>
		public IItemTouchHelperAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it stays valid beyond the
			// current JNI frame, and the local copy is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onItemSwiped_I;
		static Delegate GetOnItemSwiped_IHandler ()
		{
			if (cb_onItemSwiped_I == null)
				cb_onItemSwiped_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnItemSwiped_I);
			return cb_onItemSwiped_I;
		}

		static void n_OnItemSwiped_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer leaves the JNI reference owned by the caller; the call then goes
			// through the interface to the managed implementation.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Adapter.IItemTouchHelperAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnItemSwiped (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.adapter']/interface[@name='ItemTouchHelperAdapter']/method[@name='onItemSwiped' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void OnItemSwiped (int p0)
		{
			// The method ID is looked up once per instance on the cached class and reused for
			// later calls.
			if (id_onItemSwiped_I == IntPtr.Zero)
				id_onItemSwiped_I = JNIEnv.GetMethodID (class_ref, "onItemSwiped", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onItemSwiped_I, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Stays zero until the first OnItemSwiped call on this instance.
		/// </summary>
		IntPtr id_onItemSwiped_I;

		static Delegate cb_startSwipe;
#pragma warning disable 0169
		static Delegate GetStartSwipeHandler ()
		{
			if (cb_startSwipe == null)
				cb_startSwipe = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartSwipe);
			return cb_startSwipe;
		}

		static void n_StartSwipe (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Adapter.IItemTouchHelperAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same routing as the swipe callback, with no argument to pass on.
			__this.StartSwipe ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.adapter']/interface[@name='ItemTouchHelperAdapter']/method[@name='startSwipe' and count(parameter)=0]"
		public void StartSwipe ()
		{
			// Lazy per-instance lookup, as in OnItemSwiped.
			if (id_startSwipe == IntPtr.Zero)
				id_startSwipe = JNIEnv.GetMethodID (class_ref, "startSwipe", "()V");
			JNIEnv.CallVoidMethod (Handle, id_startSwipe);
		}
#pragma warning restore 0169

		IntPtr id_startSwipe;

		static Delegate cb_stopSwipe;
#pragma warning disable 0169
		static Delegate GetStopSwipeHandler ()
		{
			if (cb_stopSwipe == null)
				cb_stopSwipe = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopSwipe);
			return cb_stopSwipe;
		}

		static void n_StopSwipe (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Adapter.IItemTouchHelperAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopSwipe ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.adapter']/interface[@name='ItemTouchHelperAdapter']/method[@name='stopSwipe' and count(parameter)=0]"
		public void StopSwipe ()
		{
			// Lazy per-instance lookup; the void, argument-free signature must match the Java
			// declaration.
			if (id_stopSwipe == IntPtr.Zero)
				id_stopSwipe = JNIEnv.GetMethodID (class_ref, "stopSwipe", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stopSwipe);
		}
#pragma warning restore 0169

		IntPtr id_stopSwipe;
	}
}
