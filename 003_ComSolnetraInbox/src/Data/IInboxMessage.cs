using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solnetra.Inbox.Data {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.inbox.data']/interface[@name='InboxMessage']"
	[Register ("com/solnetra/inbox/data/InboxMessage", "", "Com.Solnetra.Inbox.Data.IInboxMessageInvoker")]
	public partial interface IInboxMessage : IJavaObject, IJavaPeerable {
		string Code {
			[Register ("getCode", "()Ljava/lang/String;", "GetGetCodeHandler:Com.Solnetra.Inbox.Data.IInboxMessageInvoker, Com.Solnetra.Inbox")] get;
		}

		string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Com.Solnetra.Inbox.Data.IInboxMessageInvoker, Com.Solnetra.Inbox")] get;
		}

		global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus Status {
			[Register ("getStatus", "()Lcom/solnetra/inbox/internal/data/InboxMessageStatus;", "GetGetStatusHandler:Com.Solnetra.Inbox.Data.IInboxMessageInvoker, Com.Solnetra.Inbox")] get;
		}

		global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource Source {
			[Register ("getSource", "()Lcom/solnetra/inbox/internal/data/InboxMessageSource;", "GetGetSourceHandler:Com.Solnetra.Inbox.Data.IInboxMessageInvoker, Com.Solnetra.Inbox")] get;
		}
	}

	[global::Android.Runtime.Register ("com/solnetra/inbox/data/InboxMessage", DoNotGenerateAcw=true)]
	internal partial class IInboxMessageInvoker : global::Java.Lang.Object, IInboxMessage {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/data/InboxMessage", typeof (IInboxMessageInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		IntPtr class_ref;

		public static new IInboxMessage GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInboxMessage> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.inbox.data.InboxMessage"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInboxMessageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getCode;
#pragma warning disable 0169
		static Delegate GetGetCodeHandler ()
		{
			if (cb_getCode == null)
				cb_getCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCode);
			return cb_getCode;
		}

		static IntPtr n_GetCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Data.IInboxMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Code);
		}
#pragma warning restore 0169

		public unsafe string Code {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getCode.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTitle;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Data.IInboxMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		public unsafe string Title {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getTitle.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStatus;
#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatus);
			return cb_getStatus;
		}

		static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Data.IInboxMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewGlobalRef (__this.Status.Handle);
		}
#pragma warning restore 0169

		public unsafe global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus Status {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getStatus.()Lcom/solnetra/inbox/internal/data/InboxMessageStatus;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSource;
#pragma warning disable 0169
		static Delegate GetGetSourceHandler ()
		{
			if (cb_getSource == null)
				cb_getSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSource);
			return cb_getSource;
		}

		static IntPtr n_GetSource (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Data.IInboxMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewGlobalRef (__this.Source.Handle);
		}
#pragma warning restore 0169

		public unsafe global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource Source {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getSource.()Lcom/solnetra/inbox/internal/data/InboxMessageSource;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Internal.Data.InboxMessageSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
