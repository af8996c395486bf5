/*
 * Wraps any Java object that implements the InboxView interface so .NET code can call it through
 * IInboxView. The constructor checks the handle against the interface class, then holds the
 * object's own Java class in a global reference, class_ref. Each method uses class_ref to look up
 * its JNI method ID on the first call and keep it; Dispose releases the reference. Object
 * arguments go to Java as handles, and a collection becomes a local reference that is freed after
 * the call. The static n_ methods and their lazily built delegates turn Java calls on a .NET
 * implementation back into IInboxView calls, and the two listener methods go through ILifecycle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Solnetra.Inbox.UI.Presentation.Presenter {
	/// <summary>
	/// Binds this type to the Java interface name; with DoNotGenerateAcw set, the build makes no
	/// Java class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/inbox/ui/presentation/presenter/InboxView", DoNotGenerateAcw=true)]
	internal class IInboxViewInvoker : global::Java.Lang.Object, global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView {

		/// <summary>
		/// Identifies the interface class; here it serves only the type check in Validate and
		/// ThresholdType, while method lookups go through class_ref.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/solnetra/inbox/ui/presentation/presenter/InboxView", typeof (IInboxViewInvoker));

		/// <summary>
		/// The object's own Java class, not the interface, held as a global reference so it stays
		/// valid beyond one JNI call; zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// Method lookups and the threshold both use the concrete class held in class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get => class_ref;
		}

		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// new hides Java.Lang.Object.GetObject so the result is typed as IInboxView; a zero handle
		/// yields null.
		/// </summary>
		public static new global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, before any wrapper exists. A Java object that
		/// lacks InboxView then fails with an InvalidCastException naming its real class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.inbox.ui.presentation.presenter.InboxView"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check and the zeroing together make a second Dispose skip the delete, so the
			// global reference is freed once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class releases the object handle itself; this override handles only
			// class_ref.
			base.Dispose (disposing);
		}

		public IInboxViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lasts only for the current JNI frame.
			// It is promoted to a global reference and the local one is deleted at once, which
			// keeps the local reference table from filling.
			IntPtr local_ref  = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_;
#pragma warning disable 0169
		static Delegate GetFailedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_Handler ()
		{
			if (cb_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_ == null)
				cb_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FailedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_);
			return cb_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_;
		}

		static void n_FailedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves both references with Java; the wrappers only borrow them for
			// this call.
			global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solnetra.Inbox.UI.Presentation.Data.UserError p0 = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Data.UserError> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FailedLoadingInboxList (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache, zero until the first call looks the ID up against class_ref. JNI
		/// method IDs stay valid while the class is loaded, which the global class_ref ensures.
		/// </summary>
		IntPtr id_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_;
		public unsafe void FailedLoadingInboxList (global::Com.Solnetra.Inbox.UI.Presentation.Data.UserError p0)
		{
			if (id_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_ == IntPtr.Zero)
				id_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_ = JNIEnv.GetMethodID (class_ref, "failedLoadingInboxList", "(Lcom/solnetra/inbox/ui/presentation/data/UserError;)V");
			JValue* __args = stackalloc JValue [1];
			// A null UserError goes to Java as a zero handle, that is, Java null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// This and the other outgoing methods call through the object handle with JNI's
			// ordinary virtual dispatch, so the Java implementation's override runs.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_failedLoadingInboxList_Lcom_solnetra_inbox_ui_presentation_data_UserError_, __args);
		}

		static Delegate? cb_hideProgress;
#pragma warning disable 0169
		static Delegate GetHideProgressHandler ()
		{
			if (cb_hideProgress == null)
				cb_hideProgress = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideProgress);
			return cb_hideProgress;
		}

		static void n_HideProgress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HideProgress ();
		}
#pragma warning restore 0169

		IntPtr id_hideProgress;
		/// <summary>
		/// This takes no arguments, so the CallVoidMethod overload without an argument array is
		/// used; the ID is cached the same way.
		/// </summary>
		public void HideProgress ()
		{
			if (id_hideProgress == IntPtr.Zero)
				id_hideProgress = JNIEnv.GetMethodID (class_ref, "hideProgress", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hideProgress);
		}

		static Delegate? cb_showEmptyView;
#pragma warning disable 0169
		static Delegate GetShowEmptyViewHandler ()
		{
			if (cb_showEmptyView == null)
				cb_showEmptyView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowEmptyView);
			return cb_showEmptyView;
		}

		static void n_ShowEmptyView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowEmptyView ();
		}
#pragma warning restore 0169

		IntPtr id_showEmptyView;
		/// <summary>
		/// Same lookup-once pattern as HideProgress, against the object's own class.
		/// </summary>
		public void ShowEmptyView ()
		{
			if (id_showEmptyView == IntPtr.Zero)
				id_showEmptyView = JNIEnv.GetMethodID (class_ref, "showEmptyView", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showEmptyView);
		}

		static Delegate? cb_showList_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetShowList_Ljava_util_Collection_Handler ()
		{
			if (cb_showList_Ljava_util_Collection_ == null)
				cb_showList_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowList_Ljava_util_Collection_);
			return cb_showList_Ljava_util_Collection_;
		}

		static void n_ShowList_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming java.util.Collection is wrapped as an ICollection of IInboxMessage;
			// DoNotTransfer leaves its reference owned by Java.
			global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>? p0 = global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowList (p0);
		}
#pragma warning restore 0169

		IntPtr id_showList_Ljava_util_Collection_;
		public unsafe void ShowList (global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>? p0)
		{
			if (id_showList_Ljava_util_Collection_ == IntPtr.Zero)
				id_showList_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "showList", "(Ljava/util/Collection;)V");
			// ToLocalJniHandle produces a local reference that belongs to this method, unlike the
			// borrowed handles in the other methods.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showList_Ljava_util_Collection_, __args);
			// The local reference is deleted right after the call, so repeated calls do not build
			// up local references in the JNI frame.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate? cb_showSwipeRefreshProgress;
#pragma warning disable 0169
		static Delegate GetShowSwipeRefreshProgressHandler ()
		{
			if (cb_showSwipeRefreshProgress == null)
				cb_showSwipeRefreshProgress = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowSwipeRefreshProgress);
			return cb_showSwipeRefreshProgress;
		}

		static void n_ShowSwipeRefreshProgress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowSwipeRefreshProgress ();
		}
#pragma warning restore 0169

		IntPtr id_showSwipeRefreshProgress;
		/// <summary>
		/// Another no-argument call: look up once, then call on the wrapped object.
		/// </summary>
		public void ShowSwipeRefreshProgress ()
		{
			if (id_showSwipeRefreshProgress == IntPtr.Zero)
				id_showSwipeRefreshProgress = JNIEnv.GetMethodID (class_ref, "showSwipeRefreshProgress", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showSwipeRefreshProgress);
		}

		static Delegate? cb_showTotalProgress;
#pragma warning disable 0169
		static Delegate GetShowTotalProgressHandler ()
		{
			if (cb_showTotalProgress == null)
				cb_showTotalProgress = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowTotalProgress);
			return cb_showTotalProgress;
		}

		static void n_ShowTotalProgress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowTotalProgress ();
		}
#pragma warning restore 0169

		IntPtr id_showTotalProgress;
		/// <summary>
		/// Same pattern again, with the method ID kept in id_showTotalProgress.
		/// </summary>
		public void ShowTotalProgress ()
		{
			if (id_showTotalProgress == IntPtr.Zero)
				id_showTotalProgress = JNIEnv.GetMethodID (class_ref, "showTotalProgress", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showTotalProgress);
		}

		/// <summary>
		/// Delegate for Java calls to addLifecycleListener on a .NET implementation; built on first
		/// request and reused.
		/// </summary>
		static Delegate? cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
#pragma warning disable 0169
		static Delegate GetAddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler ()
		{
			if (cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == null)
				cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_);
			return cb_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		}

		static void n_AddLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The call goes through ILifecycle, which names AddLifecycleListener here, rather than
			// through IInboxView.
			global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener p0 = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			((global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle) __this).AddLifecycleListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		/// <summary>
		/// Registers p0 with the Java view. A BasePresenter fits here because it implements
		/// ILifecycleListener; null goes to Java as a zero handle.
		/// </summary>
		public unsafe void AddLifecycleListener (global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener? p0)
		{
			if (id_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == IntPtr.Zero)
				id_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNIEnv.GetMethodID (class_ref, "addLifecycleListener", "(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_, __args);
		}

		static Delegate? cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
#pragma warning disable 0169
		static Delegate GetRemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_Handler ()
		{
			if (cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == null)
				cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_);
			return cb_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		}

		static void n_RemoveLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Mirrors the add handler: both references are borrowed, and the call goes through
			// ILifecycle.
			global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Presenter.IInboxView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener p0 = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			((global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycle) __this).RemoveLifecycleListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_;
		/// <summary>
		/// Reverses AddLifecycleListener and uses its own cached method ID, looked up on the first
		/// call.
		/// </summary>
		public unsafe void RemoveLifecycleListener (global::Com.Solnetra.Inbox.UI.Presentation.Lifecycle.ILifecycleListener? p0)
		{
			if (id_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ == IntPtr.Zero)
				id_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_ = JNIEnv.GetMethodID (class_ref, "removeLifecycleListener", "(Lcom/solnetra/inbox/ui/presentation/lifecycle/LifecycleListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeLifecycleListener_Lcom_solnetra_inbox_ui_presentation_lifecycle_LifecycleListener_, __args);
		}

	}
}
