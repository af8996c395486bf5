/*
 * Exposes a Java presenter base class to .NET through JNI, with each member finding its Java
 * method by name and JNI signature through the shared _members table. Calls from .NET go out
 * through InvokeVirtualVoidMethod. Java calls on a .NET subclass come back in through the static
 * n_ methods, whose delegates the Get...Handler methods named in each Register attribute build on
 * first request. Restore and ViewEnable keep no .NET field, so every read and write crosses to
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.UI.Presentation.Presenter {
	/// <summary>
	/// Binds this type to the Java class by its JNI name; DoNotGenerateAcw tells the build to make
	/// no Java wrapper class for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/presentation/presenter/BasePresenter", DoNotGenerateAcw=true)]
	public class BasePresenter : global::Java.Lang.Object, global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener {

		/// <summary>
		/// Shared by every instance; the type argument lets the runtime tell this class apart from
		/// a managed subclass when creating and dispatching.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/ui/presentation/presenter/BasePresenter", typeof (BasePresenter));

		internal static IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding stops, so calls on a subclass
		/// instance go through Java's virtual lookup rather than straight to this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// the wrapper takes over the JNI reference.
		/// </summary>
		protected BasePresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BasePresenter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero Handle means a Java object is already attached, for example by a subclass
			// constructor, so a second one is not created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The object is built in two steps around SetHandle, so this wrapper owns the new
			// reference before construction finishes; with TransferLocalRef the wrapper takes over
			// the local reference that StartCreateInstance returned.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		protected unsafe bool Restore {
			[Register ("getRestore", "()Z", "GetGetRestoreHandler")]
			get {
				// __id joins the Java method name and its JNI signature, the key _members uses to
				// find the method.
				const string __id = "getRestore.()Z";
				// A nonvirtual call runs this class's getRestore even when a Java subclass
				// overrides it.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setRestore", "(Z)V", "GetSetRestore_ZHandler")]
			set {
				const string __id = "setRestore.(Z)V";
				// The argument array lives on the stack only for the call, which is long enough
				// because JNI reads it before returning.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Works like Restore: nonvirtual getViewEnable and setViewEnable calls, with no value kept
		/// in .NET.
		/// </summary>
		protected unsafe bool ViewEnable {
			[Register ("getViewEnable", "()Z", "GetGetViewEnableHandler")]
			get {
				const string __id = "getViewEnable.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setViewEnable", "(Z)V", "GetSetViewEnable_ZHandler")]
			set {
				const string __id = "setViewEnable.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_onCreate_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bundle)
		{
			// Both handles are wrapped without taking ownership, since Java still holds them. A
			// zero bundle handle arrives as null, which OnCreate accepts.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.BasePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var bundle = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_bundle, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so an override in a .NET subclass runs.
			__this.OnCreate (bundle);
		}
#pragma warning restore 0169

		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnCreate (global::Android.OS.Bundle? bundle)
		{
			const string __id = "onCreate.(Landroid/os/Bundle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Bundle is sent as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the Bundle wrapper reachable until the Java call has returned, so its handle
			// stays valid during the call.
			global::System.GC.KeepAlive (bundle);
		}

		static Delegate? cb_onDestroy_Z;
#pragma warning disable 0169
		static Delegate GetOnDestroy_ZHandler ()
		{
			if (cb_onDestroy_Z == null)
				cb_onDestroy_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnDestroy_Z);
			return cb_onDestroy_Z;
		}

		static void n_OnDestroy_Z (IntPtr jnienv, IntPtr native__this, bool isFinished)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.BasePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDestroy (isFinished);
		}
#pragma warning restore 0169

		[Register ("onDestroy", "(Z)V", "GetOnDestroy_ZHandler")]
		public virtual unsafe void OnDestroy (bool isFinished)
		{
			const string __id = "onDestroy.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A bool is passed by value, so unlike the Bundle methods nothing needs KeepAlive.
			__args [0] = new JniArgumentValue (isFinished);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_onSaveInstanceState_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnSaveInstanceState_Landroid_os_Bundle_Handler ()
		{
			if (cb_onSaveInstanceState_Landroid_os_Bundle_ == null)
				cb_onSaveInstanceState_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSaveInstanceState_Landroid_os_Bundle_);
			return cb_onSaveInstanceState_Landroid_os_Bundle_;
		}

		static void n_OnSaveInstanceState_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.BasePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @out = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native__out, JniHandleOwnership.DoNotTransfer);
			__this.OnSaveInstanceState (@out);
		}
#pragma warning restore 0169

		[Register ("onSaveInstanceState", "(Landroid/os/Bundle;)V", "GetOnSaveInstanceState_Landroid_os_Bundle_Handler")]
		public virtual unsafe void OnSaveInstanceState (global::Android.OS.Bundle? @out)
		{
			const string __id = "onSaveInstanceState.(Landroid/os/Bundle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Same reason as in OnCreate: the handle must outlive the Java call.
			global::System.GC.KeepAlive (@out);
		}

		static Delegate? cb_onStart;
#pragma warning disable 0169
		static Delegate GetOnStartHandler ()
		{
			if (cb_onStart == null)
				cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
			return cb_onStart;
		}

		/// <summary>
		/// Like the other handlers, it maps the Java this back to its .NET wrapper and calls the
		/// virtual method.
		/// </summary>
		static void n_OnStart (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.BasePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStart ();
		}
#pragma warning restore 0169

		[Register ("onStart", "()V", "GetOnStartHandler")]
		public virtual unsafe void OnStart ()
		{
			const string __id = "onStart.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_onStop;
#pragma warning disable 0169
		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStop);
			return cb_onStop;
		}

		static void n_OnStop (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.BasePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStop ();
		}
#pragma warning restore 0169

		[Register ("onStop", "()V", "GetOnStopHandler")]
		public virtual unsafe void OnStop ()
		{
			const string __id = "onStop.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_onViewCreated;
#pragma warning disable 0169
		static Delegate GetOnViewCreatedHandler ()
		{
			if (cb_onViewCreated == null)
				cb_onViewCreated = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnViewCreated);
			return cb_onViewCreated;
		}

		static void n_OnViewCreated (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.BasePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnViewCreated ();
		}
#pragma warning restore 0169

		[Register ("onViewCreated", "()V", "GetOnViewCreatedHandler")]
		public virtual unsafe void OnViewCreated ()
		{
			const string __id = "onViewCreated.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_onViewDestroy;
#pragma warning disable 0169
		static Delegate GetOnViewDestroyHandler ()
		{
			if (cb_onViewDestroy == null)
				cb_onViewDestroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnViewDestroy);
			return cb_onViewDestroy;
		}

		static void n_OnViewDestroy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.BasePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnViewDestroy ();
		}
#pragma warning restore 0169

		[Register ("onViewDestroy", "()V", "GetOnViewDestroyHandler")]
		public virtual unsafe void OnViewDestroy ()
		{
			const string __id = "onViewDestroy.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_restoreState_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetRestoreState_Landroid_os_Bundle_Handler ()
		{
			if (cb_restoreState_Landroid_os_Bundle_ == null)
				cb_restoreState_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RestoreState_Landroid_os_Bundle_);
			return cb_restoreState_Landroid_os_Bundle_;
		}

		static void n_RestoreState_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bundle)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.BasePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var bundle = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_bundle, JniHandleOwnership.DoNotTransfer);
			__this.RestoreState (bundle);
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the only lifecycle wrapper that is protected, so only subclasses call it from
		/// .NET; Java still reaches overrides through n_RestoreState_Landroid_os_Bundle_.
		/// </summary>
		[Register ("restoreState", "(Landroid/os/Bundle;)V", "GetRestoreState_Landroid_os_Bundle_Handler")]
		protected virtual unsafe void RestoreState (global::Android.OS.Bundle? bundle)
		{
			const string __id = "restoreState.(Landroid/os/Bundle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (bundle);
		}

	}
}
