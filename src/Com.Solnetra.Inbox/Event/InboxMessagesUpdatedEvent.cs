/*
 * Exposes a Java inbox event object to .NET as a read-only view with three collections: messages
 * added, message keys deleted as strings, and messages updated. Managed code reading a property
 * calls the matching Java getter through the shared static _members. When Java calls one of those
 * getters on a managed subclass instead, the runtime uses the handler method named in the
 * property's Register attribute, and that handler routes the call back into the managed property.
 * Each getter's Register attribute names its handler, and each handler caches its delegate in a
 * static field.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Inbox.Event {
	[global::Android.Runtime.Register ("com/solnetra/inbox/event/InboxMessagesUpdatedEvent", DoNotGenerateAcw=true)]
	public partial class InboxMessagesUpdatedEvent : global::Java.Lang.Object, global::Solnetra.Internal.Event.IEvent {
		/// <summary>
		/// _members binds this wrapper to the Java class by its JNI name. Every getter below looks
		/// up its Java method through it by a name-plus-descriptor key, so each key must match the
		/// Java side exactly.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solnetra/inbox/event/InboxMessagesUpdatedEvent", typeof (InboxMessagesUpdatedEvent));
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

		/// <summary>
		/// Used when Java hands over an existing object: the wrapper adopts javaReference as
		/// transfer specifies instead of creating a new Java instance.
		/// </summary>
		protected InboxMessagesUpdatedEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getMessagesAdded;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for Java-to-managed dispatch of getMessagesAdded on first use and
		/// caches it in cb_getMessagesAdded. The Register attribute on MessagesAdded names this
		/// method, which is how the runtime finds it.
		/// </summary>
		static Delegate GetGetMessagesAddedHandler ()
		{
			if (cb_getMessagesAdded == null)
				cb_getMessagesAdded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessagesAdded);
			return cb_getMessagesAdded;
		}

		/// <summary>
		/// Entry point when Java calls getMessagesAdded. DoNotTransfer leaves native__this owned by
		/// the caller, and the managed collection is converted into a new local reference that is
		/// returned to Java.
		/// </summary>
		static IntPtr n_GetMessagesAdded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inbox.Event.InboxMessagesUpdatedEvent __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Event.InboxMessagesUpdatedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.ToLocalJniHandle (__this.MessagesAdded);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> MessagesAdded {
			[global::Android.Runtime.Register ("getMessagesAdded", "()Ljava/util/Collection;", "GetGetMessagesAddedHandler")]
			get {
				const string __id = "getMessagesAdded.()Ljava/util/Collection;";
				// Virtual dispatch, so a Java override of the getter is honoured. TransferLocalRef
				// hands the returned local reference to the wrapper collection, which then owns
				// its release.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMessagesDeleted;
#pragma warning disable 0169
		static Delegate GetGetMessagesDeletedHandler ()
		{
			if (cb_getMessagesDeleted == null)
				cb_getMessagesDeleted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessagesDeleted);
			return cb_getMessagesDeleted;
		}

		static IntPtr n_GetMessagesDeleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inbox.Event.InboxMessagesUpdatedEvent __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Event.InboxMessagesUpdatedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Deleted entries cross as strings rather than message objects, so Java receives a
			// collection of java.lang.String here.
			return global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (__this.MessagesDeleted);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.ICollection<string> MessagesDeleted {
			[global::Android.Runtime.Register ("getMessagesDeleted", "()Ljava/util/Collection;", "GetGetMessagesDeletedHandler")]
			get {
				const string __id = "getMessagesDeleted.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaCollection<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMessagesUpdated;
#pragma warning disable 0169
		static Delegate GetGetMessagesUpdatedHandler ()
		{
			if (cb_getMessagesUpdated == null)
				cb_getMessagesUpdated = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessagesUpdated);
			return cb_getMessagesUpdated;
		}

		static IntPtr n_GetMessagesUpdated (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Inbox.Event.InboxMessagesUpdatedEvent __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Inbox.Event.InboxMessagesUpdatedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.ToLocalJniHandle (__this.MessagesUpdated);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.ICollection<global::Com.Solnetra.Inbox.Data.IInboxMessage> MessagesUpdated {
			[global::Android.Runtime.Register ("getMessagesUpdated", "()Ljava/util/Collection;", "GetGetMessagesUpdatedHandler")]
			get {
				const string __id = "getMessagesUpdated.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaCollection<global::Com.Solnetra.Inbox.Data.IInboxMessage>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
