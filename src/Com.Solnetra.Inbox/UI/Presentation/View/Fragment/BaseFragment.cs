/*
 * Makes a Java fragment class usable from C# and lets C# code listen to its lifecycle through .NET
 * events. Calls from C# into Java go through _members, and each call names a Java method by its
 * name and JNI signature. Calls from Java into a managed override arrive at the static n_ methods,
 * whose delegates are built once and cached by the Get…Handler methods named in each Register
 * attribute. All seven lifecycle events share one listener implementor, held weakly in
 * weak_implementor_AddLifecycleListener. That implementor is registered with Java when the first
 * handler is added and unregistered when it has no handlers left.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.View.Fragment {
	/// <java-name>com/solnetra/inbox/ui/presentation/view/fragment/BaseFragment</java-name>
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/presentation/view/fragment/BaseFragment", DoNotGenerateAcw=true)]
	public class BaseFragment : global::AndroidX.Fragment.App.Fragment, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle {

		/// <summary>
		/// Cached delegate for Java-to-managed calls of addLifecycleListener; it is static, so it
		/// is built once and shared by every instance and subclass.
		/// </summary>
		static Delegate? cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		static Delegate? cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;

#pragma warning disable 0169
		/// <summary>
		/// Weak reference to the single listener implementor behind every event below; the
		/// Java-side registration keeps that implementor reachable, so this reference does not.
		/// </summary>
		WeakReference? weak_implementor_AddLifecycleListener;
#pragma warning restore 0169

		/// <summary>
		/// JNI handle of the Java class, looked up through _members; it hides the base class's
		/// class_ref so that code in this class gets this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table, so calls are resolved against this Java
		/// class and not the base fragment's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class the base runtime compares against to decide whether an instance is a
		/// managed subclass of this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, taken from the same _members table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether this peer takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		protected BaseFragment (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='BaseFragment']/constructor[@name='BaseFragment' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BaseFragment () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side constructed the object first and is
			// only activating this managed peer, so no second Java instance may be created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() allocates the Java class matching a managed subclass, if there is
			// one, not just this base class.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is stored before the Java constructor runs, so callbacks made during
			// construction can find this peer; TransferLocalRef makes the peer own the local
			// reference.
			SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor on the instance allocated above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Looked up by name from the Register attribute when a managed subclass overrides
		/// AddLifecycleListener; the delegate is created on first use and then reused.
		/// </summary>
		static Delegate GetAddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler ()
		{
			if (cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == null)
				cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_);
			return cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		}

		/// <summary>
		/// Turns the raw JNI handles back into managed objects without taking ownership of them,
		/// then dispatches virtually so a subclass override runs.
		/// </summary>
		static void n_AddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lifecycleListener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.BaseFragment> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var lifecycleListener = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (native_lifecycleListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AddLifecycleListener (lifecycleListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='BaseFragment']/method[@name='addLifecycleListener' and count(parameter)=1 and parameter[1][@type='com.solnetra.inbox.ui.presentation.lifecycle.LifecycleListener']]"
		[global::Android.Runtime.Register ("addLifecycleListener", "(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V", "GetAddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler")]
		public virtual unsafe void AddLifecycleListener (global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener lifecycleListener)
		{
			// The key is the method name, a dot, then the JNI signature; _members uses it to find
			// the Java method.
			const string __id = "addLifecycleListener.(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null JNI reference, not as an exception.
				__args [0] = new JniArgumentValue ((lifecycleListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lifecycleListener).Handle);
				// A virtual call, so an override in a Java subclass also runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener's managed peer, and with it the handle passed above, from
				// being collected before the Java call returns.
				GC.KeepAlive (lifecycleListener);
			}
		}

		/// <summary>
		/// Same lazy, cached delegate scheme as the add handler, for removeLifecycleListener.
		/// </summary>
		static Delegate GetRemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler ()
		{
			if (cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == null)
				cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_);
			return cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		}

		/// <summary>
		/// Java-to-managed entry for removeLifecycleListener; neither handle's ownership is taken
		/// over.
		/// </summary>
		static void n_RemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lifecycleListener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.View.Fragment.BaseFragment> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var lifecycleListener = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (native_lifecycleListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RemoveLifecycleListener (lifecycleListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.inbox.ui.presentation.view.fragment']/class[@name='BaseFragment']/method[@name='removeLifecycleListener' and count(parameter)=1 and parameter[1][@type='com.solnetra.inbox.ui.presentation.lifecycle.LifecycleListener']]"
		[global::Android.Runtime.Register ("removeLifecycleListener", "(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V", "GetRemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler")]
		public virtual unsafe void RemoveLifecycleListener (global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener lifecycleListener)
		{
			// Same key format as the add call: name, dot, JNI signature.
			const string __id = "removeLifecycleListener.(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a null JNI reference, as in AddLifecycleListener.
				__args [0] = new JniArgumentValue ((lifecycleListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lifecycleListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until the Java call has finished.
				GC.KeepAlive (lifecycleListener);
			}
		}

		/// <summary>
		/// Adding a handler first reuses the live implementor or, if there is none, creates one and
		/// registers it once through AddLifecycleListener; then it appends the handler to the
		/// implementor's create handler.
		/// </summary>
		public event EventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.CreateEventArgs> Create {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor> (
						ref weak_implementor_AddLifecycleListener,
						__CreateILifecycleListenerImplementor,
						AddLifecycleListener,
						__h => __h.OnCreateHandler += value);
			}
			// Removing a handler detaches it; if __IsEmpty then reports the implementor empty, the
			// implementor is unregistered from Java and the weak reference is cleared.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor>(
						ref weak_implementor_AddLifecycleListener,
						global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor.__IsEmpty,
						__v => RemoveLifecycleListener (__v),
						__h => __h.OnCreateHandler -= value);
			}
		}

		/// <summary>
		/// Same shared implementor; adding a Destroy handler after a Create handler does not
		/// register a second listener.
		/// </summary>
		public event EventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.DestroyEventArgs> Destroy {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor> (
						ref weak_implementor_AddLifecycleListener,
						__CreateILifecycleListenerImplementor,
						AddLifecycleListener,
						__h => __h.OnDestroyHandler += value);
			}
			// The listener stays registered while handlers remain for any other event.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor>(
						ref weak_implementor_AddLifecycleListener,
						global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor.__IsEmpty,
						__v => RemoveLifecycleListener (__v),
						__h => __h.OnDestroyHandler -= value);
			}
		}

		/// <summary>
		/// Handlers receive SaveInstanceStateEventArgs through the shared implementor's save-state
		/// handler.
		/// </summary>
		public event EventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.SaveInstanceStateEventArgs> SaveInstanceState {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor> (
						ref weak_implementor_AddLifecycleListener,
						__CreateILifecycleListenerImplementor,
						AddLifecycleListener,
						__h => __h.OnSaveInstanceStateHandler += value);
			}
			// Unregisters the implementor only when it is empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor>(
						ref weak_implementor_AddLifecycleListener,
						global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor.__IsEmpty,
						__v => RemoveLifecycleListener (__v),
						__h => __h.OnSaveInstanceStateHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler, so handlers get no extra arguments; it is wired into the same
		/// implementor as the other events.
		/// </summary>
		public event EventHandler Start {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor> (
						ref weak_implementor_AddLifecycleListener,
						__CreateILifecycleListenerImplementor,
						AddLifecycleListener,
						__h => __h.OnStartHandler += value);
			}
			// Same removal rule: the Java listener is dropped only when __IsEmpty reports it
			// empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor>(
						ref weak_implementor_AddLifecycleListener,
						global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor.__IsEmpty,
						__v => RemoveLifecycleListener (__v),
						__h => __h.OnStartHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor and its single Java registration.
		/// </summary>
		public event EventHandler Stop {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor> (
						ref weak_implementor_AddLifecycleListener,
						__CreateILifecycleListenerImplementor,
						AddLifecycleListener,
						__h => __h.OnStopHandler += value);
			}
			// Detaches the Stop handler, then unregisters the implementor if it is empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor>(
						ref weak_implementor_AddLifecycleListener,
						global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor.__IsEmpty,
						__v => RemoveLifecycleListener (__v),
						__h => __h.OnStopHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to the shared implementor, creating and registering it only if no live one
		/// exists.
		/// </summary>
		public event EventHandler ViewCreated {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor> (
						ref weak_implementor_AddLifecycleListener,
						__CreateILifecycleListenerImplementor,
						AddLifecycleListener,
						__h => __h.OnViewCreatedHandler += value);
			}
			// Same removal and unregister rule as the other events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor>(
						ref weak_implementor_AddLifecycleListener,
						global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor.__IsEmpty,
						__v => RemoveLifecycleListener (__v),
						__h => __h.OnViewCreatedHandler -= value);
			}
		}

		/// <summary>
		/// Last of the seven events built on weak_implementor_AddLifecycleListener.
		/// </summary>
		public event EventHandler ViewDestroy {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor> (
						ref weak_implementor_AddLifecycleListener,
						__CreateILifecycleListenerImplementor,
						AddLifecycleListener,
						__h => __h.OnViewDestroyHandler += value);
			}
			// When this removes the final handler of any event, the Java listener is removed and a
			// later add registers a fresh implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor>(
						ref weak_implementor_AddLifecycleListener,
						global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor.__IsEmpty,
						__v => RemoveLifecycleListener (__v),
						__h => __h.OnViewDestroyHandler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper; it is called only when the weak reference holds no live
		/// implementor.
		/// </summary>
		global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor? __CreateILifecycleListenerImplementor ()
		{
			return new global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListenerImplementor (this);
		}

		/// <summary>
		/// Member table for the Java class and this managed type. As a static readonly field it is
		/// set when the type is initialized, before any member above can use it, whatever its
		/// position in the class.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solnetra/inbox/ui/presentation/view/fragment/BaseFragment", typeof (BaseFragment));
	}
}
